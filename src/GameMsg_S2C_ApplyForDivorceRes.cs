/*
 * Returns the server's result for a divorce application. doDecode reads one uint result code into
 * m_nRes without checking the buffer for null. CreateMsg returns a fresh instance.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_ApplyForDivorceRes : UnityGMClient.Network.GameMsgBase
    {
        public uint m_nRes;

        public GameMsg_S2C_ApplyForDivorceRes()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_ApplyForDivorceRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = DataIn.GetUInt();

            return true;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ApplyForDivorceRes();
        }
    }
}
