/*
 * Defines the connection-state messages: GameMsg_Connect keeps a success flag set in its
 * constructor and writes only nConnCode when encoded, while GameMsg_Disconnect carries no fields
 * at all.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_Connect : GameMsgBase
    {
        /// <summary>
        /// 链接服务器结果
        /// </summary>
        public bool m_bSucceed = false;
        public int nConnCode = 0;
        public GameMsg_Connect(bool success): base(GameMsgType.MSG_SYSTEM_Connect)
        {
            m_bSucceed = success;
        }
        /// <summary>
        /// m_bSucceed is not written, so a receiver of the encoded form sees only the int code.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutInt(nConnCode);
            return true;
        }
    }

    public class GameMsg_Disconnect : GameMsgBase
    {
        public GameMsg_Disconnect() : base(GameMsgType.MSG_SYSTEM_Disconnect) { }
    }
}
