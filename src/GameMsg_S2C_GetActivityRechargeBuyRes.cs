/*
 * Decodes the recharge-buy reply: a uint result code, then a ushort-counted list of item ID and
 * purchased-quantity pairs gathered into a dictionary keyed by item ID.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using System.Collections.Generic;

namespace UnityGMClient
{
    public class GameMsg_S2C_GetActivityRechargeBuyRes : GameMsgBase
    {
        public uint m_nMsgCode;     //返回消息码
        public Dictionary<ushort, uint> m_mapChargeCount;   //<商品ID， 已购买数量>
        public static GameMsg_S2C_GetActivityRechargeBuyRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityRechargeBuyRes();
        }
        public GameMsg_S2C_GetActivityRechargeBuyRes()
            : base(GameMsgType.MSG_S2C_GetActivityRechargeBuyRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            //物品购买列表
            m_mapChargeCount = new Dictionary<ushort, uint>();
            // The map is created before the count is read, so a count of zero leaves an empty map
            // rather than null.
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count; ++i)
            {
                ushort itemId = DataIn.GetUShort();
                // Indexer assignment means a repeated item ID keeps only its last quantity.
                m_mapChargeCount[itemId] = DataIn.GetUInt();
            }

            return true;
        }
    }
}
