/*
 * Messages for a puzzle activity with three requests: fetch the state, open one position, and
 * claim one reward. Each request payload is at most a single byte. The state reply decodes a uint
 * record and a list of reward values. The open reply returns an updated uint record with its
 * result code.
 */
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetActivityPuzzle : GameMsgBase
	{
        public GameMsg_C2S_GetActivityPuzzle():base(GameMsgType.MSG_C2S_GetActivityPuzzle)
        {}
	}
	
	public class GameMsg_S2C_GetActivityPuzzleRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public uint m_bitRecord;
        public int[] m_setReward;

        public static GameMsg_S2C_GetActivityPuzzleRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityPuzzleRes();
        }

        public GameMsg_S2C_GetActivityPuzzleRes() : base(GameMsgType.MSG_S2C_GetActivityPuzzleRes)
        {
        }

        /// <summary>
        /// After the code and the uint record, a ushort count N comes before N single bytes. Each
        /// byte is widened into an int slot of m_setReward. For example, count 3 followed by bytes
        /// 1, 4, 7 gives the array {1, 4, 7}, and count 0 gives an empty array.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_bitRecord = DataIn.GetUInt();
            ushort nCount = DataIn.GetUShort();
            m_setReward = new int[nCount];
            for (int i = 0; i < nCount; ++i)
                m_setReward[i] = DataIn.GetByte();
            return true;
        }
	}
	
	public class GameMsg_C2S_GetActivityPuzzleOpen : GameMsgBase
	{
        public byte m_nPos;

        public GameMsg_C2S_GetActivityPuzzleOpen(byte pos) : base(GameMsgType.MSG_C2S_GetActivityPuzzleOpen)
        {
            m_nPos = pos;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // Both requests here write exactly one byte, so positions and reward IDs are limited
            // to 0 to 255.
            DataOut.PutByte(m_nPos);
            return true;
        }
	}
	
	public class GameMsg_S2C_GetActivityPuzzleOpenRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public uint m_nRecord;

        public static GameMsg_S2C_GetActivityPuzzleOpenRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityPuzzleOpenRes();
        }

        public GameMsg_S2C_GetActivityPuzzleOpenRes():base(GameMsgType.MSG_S2C_GetActivityPuzzleOpenRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nRecord  = DataIn.GetUInt();
            return true;
        }
	}
	
	public class GameMsg_C2S_GetActivityPuzzleReward : GameMsgBase
	{
        public byte m_nRewardID;

        public GameMsg_C2S_GetActivityPuzzleReward(byte rewardID) : base(GameMsgType.MSG_C2S_GetActivityPuzzleReward)
        {
            m_nRewardID = rewardID;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nRewardID);
            return true;
        }
	}
}
