/*
 * Lucky activity query: an empty request, and a reply that decodes a uint result code followed by
 * one byte, m_nBuyCount. Because it is read as a single byte, the count can only range from 0 to
 * 255. The two fields must be read in this order to match the wire.
 */
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetActivityLuckyInfo : GameMsgBase
	{
        public GameMsg_C2S_GetActivityLuckyInfo() : base(GameMsgType.MSG_C2S_GetActivityLuckyInfo)
        {
        }
	}

	public class GameMsg_S2C_GetActivityLuckyInfoRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public byte m_nBuyCount;

        public static GameMsg_S2C_GetActivityLuckyInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityLuckyInfoRes();
        }

        public GameMsg_S2C_GetActivityLuckyInfoRes():base(GameMsgType.MSG_S2C_GetActivityLuckyInfoRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nBuyCount = DataIn.GetByte();

            return true;
        }
	}
}
