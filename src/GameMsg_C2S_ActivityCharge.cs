/*
 * Request and reply messages for a cumulative charge activity. One empty request asks for the
 * current state, and its reply decodes a running total plus a list of record values. A second
 * request sends a single charge amount, and its reply echoes that amount with a result code. Each
 * reply is created empty by CreateMsg and filled by doDecode, which reads fields in the fixed
 * order of the wire layout.
 */
using UnityGMClient.Network;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetActivityChargeInfo : GameMsgBase
    {
        public GameMsg_C2S_GetActivityChargeInfo():base(GameMsgType.MSG_C2S_GetActivityChargeInfo)
        {}
    }

    public class GameMsg_S2C_GetActivityChargeInfoRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public uint m_nTotalCharge;//当前充值额
        public uint[] m_listRecord;//充值记录

        public static GameMsg_S2C_GetActivityChargeInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityChargeInfoRes();
        }

        public GameMsg_S2C_GetActivityChargeInfoRes():base(GameMsgType.MSG_S2C_GetActivityChargeInfoRes)
        {}

        /// <summary>
        /// Reads the result code, then the total, then a ushort count N, then exactly N uint
        /// records. A count of zero gives an empty array, not null, and at most 65535 records can
        /// arrive.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nTotalCharge = DataIn.GetUInt();

            ushort nRecCount = DataIn.GetUShort();
            m_listRecord = new uint[nRecCount];
            for (int i = 0; i < nRecCount; ++i)
                m_listRecord[i] = DataIn.GetUInt();

            return true;
        }
    }
	
	public class GameMsg_C2S_GetActivityChargeReward : GameMsgBase
	{
        uint m_nChargeNum;

        public GameMsg_C2S_GetActivityChargeReward(uint chargeNum):base(GameMsgType.MSG_C2S_GetActivityChargeReward)
        {
            m_nChargeNum = chargeNum;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // The payload is only this one uint amount.
            DataOut.PutUInt(m_nChargeNum);
            return true;
        }
	}
	
	public class GameMsg_S2C_GetActivityChargeRewardRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public uint m_nChargeNum;

        public static GameMsg_S2C_GetActivityChargeRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityChargeRewardRes();
        }

        public GameMsg_S2C_GetActivityChargeRewardRes():base(GameMsgType.MSG_S2C_GetActivityChargeRewardRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nChargeNum = DataIn.GetUInt();
            return true;
        }
    }
}
