/*
 * Decodes the server's dance party info message: two ushort counters, then two count-prefixed
 * lists, daily treasures first and point exchange entries second. Each entry decodes its own
 * fields from the same buffer, and every read advances it, so the read order must match the
 * server's write order exactly. CreateMsg supplies new instances to the message map.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using System.Collections.Generic;

namespace UnityGMClient
{
    #region Class defines
    /// <summary>
    /// One daily treasure entry: ID, whether it was already received, and a target count, read in
    /// that order.
    /// </summary>
    public class DancePartyDailyTreasure 
    {
        public uint nTreasureID = 0;
        public bool bIsReceived = false;
        public uint nTargetCount = 0;

        public void doDecode(NetReadBuffer DataIn)
        {
            nTreasureID = DataIn.GetUInt();
            bIsReceived = DataIn.GetBool();
            nTargetCount = DataIn.GetUInt();
        }
    }
 
    /// <summary>
    /// One exchange entry: ID plus locked and exchanged flags, read in that order.
    /// </summary>
    public class DancePartyPointExchange
    {
        public uint nExchangeID = 0;
        public bool bIsLocked = false;
        public bool bIsExchanged = false;

        public void doDecode(NetReadBuffer DataIn)
        {
            nExchangeID = DataIn.GetUInt();
            bIsLocked = DataIn.GetBool();
            bIsExchanged = DataIn.GetBool();
        }
    }
    #endregion

    /// <summary>
    /// 舞会信息消息处理
    /// </summary>
    public class GameMsg_S2C_GetDancePartyInfo : GameMsgBase
    {
        public ushort m_nCurrDancePartyStars = 0;
        public ushort m_nDancePartyRefreshExchangeCount = 0;

        public List<DancePartyDailyTreasure> m_listDancePartyDailyTreasure = new List<DancePartyDailyTreasure>();
        public List<DancePartyPointExchange> m_listDancePartyPointExchange = new List<DancePartyPointExchange>();

        public GameMsg_S2C_GetDancePartyInfo()
            : base(GameMsgType.MSG_S2C_GetDancePartyInfo)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nCurrDancePartyStars = DataIn.GetUShort();
            m_nDancePartyRefreshExchangeCount = DataIn.GetUShort();

            // Each list is prefixed by a ushort count, so it holds at most 65535 entries; a count
            // of 0 leaves the list empty.
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; ++i)
            {
                DancePartyDailyTreasure treasure = new DancePartyDailyTreasure();
                treasure.doDecode(DataIn);
                m_listDancePartyDailyTreasure.Add(treasure);
            }

            // nCount is reused for the second list's count, which is read only after every
            // treasure entry has been consumed.
            nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; ++i)
            {
                DancePartyPointExchange exchange = new DancePartyPointExchange();
                exchange.doDecode(DataIn);
                m_listDancePartyPointExchange.Add(exchange);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetDancePartyInfo();
        }
    }
}
