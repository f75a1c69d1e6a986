/*
 * Synchronizes movement in a room: the client sends a target position as three floats, and the
 * server relays positions prefixed with the moving role's ID. A second pair switches movement
 * mode, sending an ERoomMoveType as one byte and receiving it back together with the role it
 * applies to.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_PlayerMoveTo : GameMsgBase
    {
        public float m_fPosX;
        public float m_fPosY;
        public float m_fPosZ;

        public GameMsg_C2S_PlayerMoveTo() : base(GameMsgType.MSG_C2S_PlayerMoveTo)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // X, Y, Z order; the relay reads the floats in the same order after the role ID.
            DataOut.PutFloat(m_fPosX);
            DataOut.PutFloat(m_fPosY);
            DataOut.PutFloat(m_fPosZ);
            return true;
        }
    }

    public class GameMsg_S2C_PlayerMoveTo : GameMsgBase
    {
        public uint m_nRoleID;
        public float m_fPosX;
        public float m_fPosY;
        public float m_fPosZ;

        public GameMsg_S2C_PlayerMoveTo() : base(GameMsgType.MSG_S2C_PlayerMoveTo)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // The role ID comes first because one relay message type carries every player's moves.
            m_nRoleID = DataIn.GetUInt();
            m_fPosX = DataIn.GetFloat();
            m_fPosY = DataIn.GetFloat();
            m_fPosZ = DataIn.GetFloat();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_PlayerMoveTo();
        }
    }

    /// <summary>
    /// 客户端更换移动模式
    /// </summary>
    public class GameMsg_C2S_ChangeRoomMoveType : GameMsgBase
    {
        public ERoomMoveType m_nMoveType;

        public GameMsg_C2S_ChangeRoomMoveType() : base(GameMsgType.MSG_C2S_ChangeRoomMoveType)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // Sent as one byte, keeping only the low 8 bits of the value; the broadcast reads it
            // back with GetByte.
            DataOut.PutByte((byte)m_nMoveType);
            return true;
        }
    }

    /// <summary>
    /// 服务器广播更换移动模式结果
    /// </summary>
    public class GameMsg_S2C_ChangeRoomMoveType : GameMsgBase
    {
        public uint m_nRoleID;
        public ERoomMoveType m_nMoveType;

        public GameMsg_S2C_ChangeRoomMoveType() : base(GameMsgType.MSG_S2C_ChangeRoomMoveType)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            m_nRoleID = DataIn.GetUInt();
            m_nMoveType = (ERoomMoveType)DataIn.GetByte();

            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomMoveType();
        }
    }




}
