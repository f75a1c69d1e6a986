/*
 * Defines the heartbeat pair. The server's request is decoded for a single 32-bit server time, and
 * the client's response has an empty body. Only the request exposes a CreateMsg factory for
 * registration.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_HeartBeatRequest : GameMsgBase
    {
        /// <summary>
        /// 服务器时间
        /// </summary>
        public int m_nServerTime = 0;

        public GameMsg_HeartBeatRequest() 
            : base(GameMsgType.MSG_ACCOUNT_HeartBeatRequest)
        {
        }

        public static GameMsgBase CreateMsg()
        { return new GameMsg_HeartBeatRequest(); }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                // A null buffer makes this return false and leaves m_nServerTime at 0.
                m_nServerTime = DataIn.GetInt();
                return true;
            }
            return false;
        }
    }

    public class GameMsg_HeartBeatResponse : GameMsgBase
    {                 
       public GameMsg_HeartBeatResponse()
           : base(GameMsgType.MSG_ACCOUNT_HeartBeatResponse)
       {
       }

       public override bool doEncode(NetWriteBuffer DataOut)
       {
           return true;
       }
    }
}
