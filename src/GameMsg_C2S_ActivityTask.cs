/*
 * Messages for a music task activity. An empty request returns per-task progress keyed by a byte.
 * A reward request sends one task ID, and its reply echoes that ID back with a result code. Each
 * task entry is decoded by ActivityTaskMusic directly from the reply's own buffer.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetActivityTaskInfo : GameMsgBase
	{
        public GameMsg_C2S_GetActivityTaskInfo():base(GameMsgType.MSG_C2S_GetActivityTaskInfo)
        {}
	}

    public class ActivityTaskMusic
    {
        public byte m_nTaskID;
        public byte m_nNum;
        public bool m_bGot;

        /// <summary>
        /// Reads three consecutive fields: a byte task ID, a byte count, then a bool claimed flag.
        /// </summary>
        public ActivityTaskMusic(Network.Utility.NetReadBuffer DataIn)
        {
            m_nTaskID = DataIn.GetByte();
            m_nNum = DataIn.GetByte();
            m_bGot = DataIn.GetBool();
        }
    }

	public class GameMsg_S2C_GetActivityTaskInfoRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public Dictionary<byte, ActivityTaskMusic> m_mapMusic;

        public static GameMsg_S2C_GetActivityTaskInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityTaskInfoRes();
        }

        public GameMsg_S2C_GetActivityTaskInfoRes():base(GameMsgType.MSG_S2C_GetActivityTaskInfoRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            ushort nTypeCount = DataIn.GetUShort();
            m_mapMusic = new Dictionary<byte, ActivityTaskMusic>();
            // Each entry is a byte key followed by an ActivityTaskMusic body. C# evaluates the
            // indexer argument before the right-hand side, so the key is read first, as the wire
            // requires. The key is separate from the entry's own m_nTaskID, which is read after
            // it. A repeated key overwrites the earlier entry, so the map can end up with fewer
            // than nTypeCount items.
            for (int i = 0; i < nTypeCount; ++i)
                m_mapMusic[DataIn.GetByte()] = new ActivityTaskMusic(DataIn);

            return true;
        }
	}
	
	public class GameMsg_C2S_GetActivityTaskReward : GameMsgBase
	{
        public byte m_nTaskID;

        public GameMsg_C2S_GetActivityTaskReward(byte taskID) : base(GameMsgType.MSG_C2S_GetActivityTaskReward)
        {
            m_nTaskID = taskID;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nTaskID);
            return true;
        }
	}
	
	public class GameMsg_S2C_GetActivityTaskRewardRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public byte m_nTaskID;

        public static GameMsg_S2C_GetActivityTaskRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityTaskRewardRes();
        }

        public GameMsg_S2C_GetActivityTaskRewardRes():base(GameMsgType.MSG_S2C_GetActivityTaskRewardRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nTaskID  = DataIn.GetByte();

            return true;
        }
	}
}
