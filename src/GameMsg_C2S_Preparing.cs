/*
 * Covers the messages around starting a dance: a start request with a one-byte failure reply, the
 * dance settings with a check code, progress reports, a wait signal, scene entry, a start signal
 * and votes. The client reports its own progress as one byte, and the server relays progress
 * tagged with a role ID. Votes go out as a target role ID and come back as the role ID whose vote
 * count changed. Requests with no fields write nothing, and the message type alone carries their
 * meaning.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_RequestToStart : GameMsgBase
    {
        public GameMsg_C2S_RequestToStart() : base(GameMsgType.MSG_C2S_RequestToStart)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // No payload; the message type is the whole request.
            return true;
        }
    }

    public class GameMsg_S2C_RequestToStartFail : GameMsgBase
    {
        public ERequestToStartRes m_nRes;

        public GameMsg_S2C_RequestToStartFail() : base(GameMsgType.MSG_S2C_RequestToStartFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to ERequestToStartRes with no range check.
            m_nRes = (ERequestToStartRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RequestToStartFail();
        }
    }

    public class GameMsg_S2C_Preparing : GameMsgBase
    {
        /// <summary>
        /// Null until doDecode runs, which assigns a new DanceInfo on every decode.
        /// </summary>
        public DanceInfo m_info;
        public string m_strCheckCode;

        public GameMsg_S2C_Preparing() : base(GameMsgType.MSG_S2C_Preparing)
        {

        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            m_info = new DanceInfo();
            m_info.doDecode(DataIn);
            // The check code follows the dance info, so DanceInfo.doDecode must consume exactly
            // its own bytes for this read to line up.
            m_strCheckCode = DataIn.GetPerfixString();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Preparing();
        }
    }

    /// <summary>
    /// 客户端同步玩家进度条的状态
    /// </summary>
    public class GameMsg_C2S_PreparingProgress : GameMsgBase
    {
        /// <summary>
        /// Progress as a single byte, so 0 to 255; which scale is used is up to the caller.
        /// </summary>
        public byte m_nRate;

        public GameMsg_C2S_PreparingProgress() : base(GameMsgType.MSG_C2S_PreparingProgress)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            DataOut.PutByte(m_nRate);
            return true;
        }
    }

    /// <summary>
    /// 服务器向所有玩家广播同步过的玩家进度
    /// </summary>
    public class GameMsg_S2C_PreparingProgress : GameMsgBase
    {
        public uint m_nRoleID;
        public byte m_nRate;

        public GameMsg_S2C_PreparingProgress() : base(GameMsgType.MSG_S2C_PreparingProgress)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // Role ID first, so each relayed update says whose progress it carries.
            m_nRoleID = DataIn.GetUInt();
            m_nRate = DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_PreparingProgress();
        }
    }

    public class GameMsg_C2S_WaitToStart : GameMsgBase
    {
        public GameMsg_C2S_WaitToStart() : base(GameMsgType.MSG_C2S_WaitToStart)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // No payload; the message type is the whole request.
            return true;
        }
    }


    public class GameMsg_S2C_EnterDancingScene : GameMsgBase
    {
        public bool m_bVoteOpen;

        public GameMsg_S2C_EnterDancingScene() : base(GameMsgType.MSG_S2C_EnterDancingScene)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // A single bool telling whether voting is open in this dance.
            m_bVoteOpen = DataIn.GetBool();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_EnterDancingScene();
        }
    }



    public class GameMsg_S2C_StartDancing : GameMsgBase
    {
        public GameMsg_S2C_StartDancing() : base(GameMsgType.MSG_S2C_StartDancing)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // No fields are read; receiving the message is the whole signal.
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_StartDancing();
        }
    }

    /// <summary>
    /// 投票消息
    /// </summary>
    public class GameMsg_C2S_DancingVote : GameMsgBase
    {
        public uint m_nTargetRoleID;

        public GameMsg_C2S_DancingVote() : base(GameMsgType.MSG_C2S_DancingVote)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // Sends the role ID being voted for.
            DataOut.PutUInt(m_nTargetRoleID);
            return true;
        }
    }

    public class GameMsg_S2C_NotifyDancingVote : GameMsgBase
    {
        public uint m_nUpdateRoleID;

        public GameMsg_S2C_NotifyDancingVote() : base(GameMsgType.MSG_S2C_NotifyDancingVote)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            m_nUpdateRoleID = DataIn.GetUInt();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyDancingVote();
        }
    }


}
