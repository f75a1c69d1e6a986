/*
 * Decodes the server reply to a card-reward claim into three collections read in fixed order: the
 * cards just drawn, the cards still left, and per-card records. CreateMsg supplies a fresh
 * instance for the decoder to fill.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using System.Collections.Generic;

namespace UnityGMClient
{
    public class GameMsg_S2C_GetActivityCardRewardRes : GameMsgBase
    {
        public List<byte> m_listReward;
        public Dictionary<byte, uint> m_mapCard;
        public Dictionary<byte, uint> m_mapRecord;
        public static GameMsg_S2C_GetActivityCardRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityCardRewardRes();
        }
        public GameMsg_S2C_GetActivityCardRewardRes()
            : base(GameMsgType.MSG_S2C_GetActivityCardRewardRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            //抽卡获得物品信息
            ushort count = DataIn.GetUShort();
            // A list rather than a map, so repeated draws of the same card each appear.
            m_listReward = new List<byte>();
            for (int i = 0; i < count; ++i)
            {
                byte cardId = DataIn.GetByte();
                m_listReward.Add(cardId);
            }

            //抽卡信息
            count           = DataIn.GetUShort();
            // Keyed by card ID through indexer assignment, so a repeated ID overwrites the earlier
            // entry and the map can hold fewer than count entries.
            m_mapCard       = new Dictionary<byte, uint>();
            for (int i = 0; i < count; ++i)
            {
                byte cardId     = DataIn.GetByte();
                uint cardLeft   = DataIn.GetUInt();
                m_mapCard[cardId] = cardLeft;
            }

            //战绩信息
            count            = DataIn.GetUShort();
            // Same layout as the card section: a ushort count, then a byte ID and a uint value per
            // entry.
            m_mapRecord      = new Dictionary<byte, uint>();
            for (int i = 0;i < count; ++i)
            {
                byte cardId          = DataIn.GetByte();
                uint record          = DataIn.GetUInt();
                m_mapRecord[cardId]  = record;
            }
            // Returns true unconditionally; no value is checked.
            return true;
        }
    }
}
