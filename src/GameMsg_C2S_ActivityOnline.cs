/*
 * Messages for an online-time activity. An empty request returns the activity ID, the accumulated
 * online time and a list of ushort record values. A reward request sends one ushort time value,
 * and its reply echoes that value with a result code. Both reply factories here return the base
 * type GameMsgBase, so callers must cast to reach the decoded fields.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetActivityOnlineInfo : GameMsgBase
    {
        public GameMsg_C2S_GetActivityOnlineInfo():base(GameMsgType.MSG_C2S_GetActivityOnlineInfo)
        {
        }
    }

    public class GameMsg_S2C_GetActivityOnlineInfoRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public ushort m_nActivityId;
        public uint m_nOnlineTime;
        public List<ushort> m_listRecord;

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetActivityOnlineInfoRes();
        }

        public GameMsg_S2C_GetActivityOnlineInfoRes():base(GameMsgType.MSG_S2C_GetActivityOnlineInfoRes)
        {
        }

        /// <summary>
        /// Reads the code, a ushort activity ID, a uint online time, then a ushort count and that
        /// many ushort records. Zero records leaves an empty list rather than null.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nActivityId = DataIn.GetUShort();
            m_nOnlineTime = DataIn.GetUInt();
            ushort nRecordCount = DataIn.GetUShort();
            m_listRecord = new List<ushort>();
            for (int i = 0; i < nRecordCount; ++i)
            {
                m_listRecord.Add(DataIn.GetUShort());
            }
            return true;
        }
    }
	
	public class GameMsg_C2S_GetActivityOnlineReward : GameMsgBase
	{
        ushort m_nOnlineTime;

        public GameMsg_C2S_GetActivityOnlineReward(ushort onlineTime):base(GameMsgType.MSG_C2S_GetActivityOnlineReward)
        {
            m_nOnlineTime = onlineTime;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // The value is written as a ushort, the same width as the m_listRecord entries and the
            // reply's m_nOnlineTime.
            DataOut.PutUShort(m_nOnlineTime);
            return true;
        }
	}
	
	public class GameMsg_S2C_GetActivityOnlineRewardRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public ushort m_nOnlineTime;

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetActivityOnlineRewardRes();
        }

        public GameMsg_S2C_GetActivityOnlineRewardRes():base(GameMsgType.MSG_S2C_GetActivityOnlineRewardRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nOnlineTime = DataIn.GetUShort();
            return true;
        }
	}
}
