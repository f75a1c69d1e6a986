/*
 * Daily charge messages with the same layout as the cumulative charge ones. The info reply decodes
 * a uint result code, a uint total and a ushort-counted array of uint records. The reward request
 * sends a uint charge amount that its reply echoes back. Reply objects come from CreateMsg and are
 * filled by doDecode.
 */
using UnityGMClient.Network;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetDailyChargeInfo : GameMsgBase
    {
        public GameMsg_C2S_GetDailyChargeInfo() : base(GameMsgType.MSG_C2S_GetDailyChargeInfo)
        {
        }
    }

    public class GameMsg_S2C_GetDailyChargeInfoRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public uint m_nTotalCharge;//当前充值额
        public uint[] m_listRecord;//充值记录

        public static GameMsg_S2C_GetDailyChargeInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetDailyChargeInfoRes();
        }

        public GameMsg_S2C_GetDailyChargeInfoRes():base(GameMsgType.MSG_S2C_GetDailyChargeInfoRes)
        {}

        /// <summary>
        /// With a record count of 2, the reply yields an array of the two uints read right after
        /// the count. A count of 0 gives an empty array.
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
	
    public class GameMsg_C2S_DailyChargeReward : GameMsgBase
	{
        uint m_nChargeNum;

        /// <summary>
        /// The class is named DailyChargeReward but sends the MSG_C2S_GetDailyChargeReward type.
        /// Its reply decodes under MSG_S2C_GetDailyChargeRewardRes.
        /// </summary>
        public GameMsg_C2S_DailyChargeReward(uint chargeNum):base(GameMsgType.MSG_C2S_GetDailyChargeReward)
        {
            m_nChargeNum = chargeNum;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nChargeNum);
            return true;
        }
	}
	
    public class GameMsg_S2C_DailyChargeRewardRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public uint m_nChargeNum;

        public static GameMsg_S2C_DailyChargeRewardRes CreateMsg()
        {
            return new GameMsg_S2C_DailyChargeRewardRes();
        }

        public GameMsg_S2C_DailyChargeRewardRes():base(GameMsgType.MSG_S2C_GetDailyChargeRewardRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nChargeNum = DataIn.GetUInt();
            return true;
        }
    }
}
