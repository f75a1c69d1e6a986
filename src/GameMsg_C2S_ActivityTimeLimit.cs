/*
 * Messages for a time-limited purchase activity. An empty request fetches a map of purchase status
 * per ID. A buy request sends one byte ID, and its reply carries only a result code. The message
 * type constants used here carry the GameMsg_ prefix rather than MSG_.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetActivityTimeLimitBuy : GameMsgBase
	{
        public GameMsg_C2S_GetActivityTimeLimitBuy() : base(GameMsgType.GameMsg_C2S_GetActivityTimeLimitBuy)
        {
        }
	}

	public class GameMsg_S2C_GetActivityTimeLimitBuyRes : GameMsgBase
	{
        public uint m_nMsgCode;

        /// <summary>
        /// 属性推广购买情况
        /// map[推广Id]购买情况1YES/0NO
        /// </summary>
        public Dictionary<byte, byte> m_mapRecord;

        public static GameMsg_S2C_GetActivityTimeLimitBuyRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityTimeLimitBuyRes();
        }

        public GameMsg_S2C_GetActivityTimeLimitBuyRes():base(GameMsgType.GameMsg_S2C_GetActivityTimeLimitBuyRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            
            ushort nCount = DataIn.GetUShort();
            m_mapRecord = new Dictionary<byte, byte>();
            // For each of the nCount pairs, the key byte is read before the value byte, because C#
            // evaluates the indexer argument first. For example, incoming bytes 2, 1 store map[2]
            // = 1. A repeated ID overwrites its earlier status, and a count of zero leaves an
            // empty map.
            for (int i = 0; i < nCount; ++i)
                m_mapRecord[DataIn.GetByte()] = DataIn.GetByte();

            return true;
        }
	}
	
	public class GameMsg_C2S_DoActivityTimeLimitBuy : GameMsgBase
	{
        public byte m_nID;

        public GameMsg_C2S_DoActivityTimeLimitBuy(byte id) : base(GameMsgType.GameMsg_C2S_DoActivityTimeLimitBuy)
        {
            m_nID = id;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // The purchase ID is the whole payload, as one byte.
            DataOut.PutByte(m_nID);
            return true;
        }
	}
	
	public class GameMsg_S2C_DoActivityTimeLimitBuyRes : GameMsgBase
	{
        public uint m_nMsgCode;

        public static GameMsg_S2C_DoActivityTimeLimitBuyRes CreateMsg()
        {
            return new GameMsg_S2C_DoActivityTimeLimitBuyRes();
        }

        public GameMsg_S2C_DoActivityTimeLimitBuyRes():base(GameMsgType.GameMsg_S2C_DoActivityTimeLimitBuyRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }
	}
}
