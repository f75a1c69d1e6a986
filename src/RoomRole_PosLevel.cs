/*
 * Changes a role's position in a room ranking. The client sends a position and a direction flag,
 * and the server answers with either the old and new positions or a uint error code. Positions are
 * signed 16-bit shorts on the wire, ranging from -32768 to 32767.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 客户端告知起始位置和终点位置，来修改排名
    /// </summary>
    public class GameMsg_C2S_ChangeRoomRolePosLevel : GameMsgBase
    {
        public short m_nPos;
        public bool m_bUp;

        public GameMsg_C2S_ChangeRoomRolePosLevel() : base(GameMsgType.MSG_C2S_ChangeRoomRolePosLevel) { }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The short is written before the bool, the only order the field pair is encoded in.
            DataOut.PutShort(m_nPos);
            DataOut.PutBool(m_bUp);
            return true;
        }
    }

    /// <summary>
    /// 服务器返回起始点，起始位置发生变更，进行修改
    /// </summary>
	public class GameMsg_S2C_ChangeRoomRolePosLevelSuc : GameMsgBase
    {
        public short m_nOldPos;
        public short m_nNewPos;

        public GameMsg_S2C_ChangeRoomRolePosLevelSuc() : base(GameMsgType.MSG_S2C_ChangeRoomRolePosLevelSuc) { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The old position is read before the new one; with m_nOldPos 3 and m_nNewPos 2, the
            // role went from slot 3 to slot 2.
            m_nOldPos = DataIn.GetShort();
            m_nNewPos = DataIn.GetShort();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeRoomRolePosLevelSuc(); }
    }

    public class GameMsg_S2C_ChangeRoomRolePosLevelFail : GameMsgBase
    {
        public uint m_nError;

        public GameMsg_S2C_ChangeRoomRolePosLevelFail() : base(GameMsgType.MSG_S2C_ChangeRoomRolePosLevelFail) { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Failure replaces both positions with one 4-byte error code.
            m_nError = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeRoomRolePosLevelFail(); }
    }
}
