/*
 * Decodes a server push that refreshes activity card state: a map of remaining counts per card ID,
 * then a map of records per card ID. Both sections share the wire layout of the matching sections
 * in the card-reward reply, without its drawn-card list.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using System.Collections.Generic;

namespace UnityGMClient
{
    public class GameMsg_S2C_UpdateActivityCardInfo : GameMsgBase
    {
        public Dictionary<byte, uint> m_mapCard;        //抽卡id， 剩余个数
        public Dictionary<byte, uint> m_mapRecord;      //抽卡id， 战绩
        public static GameMsg_S2C_UpdateActivityCardInfo CreateMsg()
        {
            return new GameMsg_S2C_UpdateActivityCardInfo();
        }
        public GameMsg_S2C_UpdateActivityCardInfo()
            : base(GameMsgType.MSG_S2C_UpdateActivityCardInfo)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            //抽卡信息
            ushort count = DataIn.GetUShort();
            // Each entry is a byte card ID then a uint; e.g. count 2 with (1, 5) and (4, 0) yields
            // {1: 5, 4: 0}.
            m_mapCard = new Dictionary<byte, uint>();
            for (int i = 0; i < count; ++i)
            {
                byte cardId     = DataIn.GetByte();
                uint cardLeft   = DataIn.GetUInt();
                m_mapCard[cardId] = cardLeft;
            }

            //战绩信息
            count = DataIn.GetUShort();
            // The sections sit back to back with no markers, so they must be read in this order.
            m_mapRecord = new Dictionary<byte, uint>();
            for (int i = 0; i < count; ++i)
            {
                byte cardId     = DataIn.GetByte();
                uint record     = DataIn.GetUInt();
                m_mapRecord[cardId] = record;
            }
            return true;
        }
    }
}
