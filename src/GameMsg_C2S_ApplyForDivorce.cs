/*
 * Applies for a divorce. The request has no payload, so doEncode writes nothing and only the
 * message type reaches the server.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_ApplyForDivorce : UnityGMClient.Network.GameMsgBase
    {
        public GameMsg_C2S_ApplyForDivorce()
            : base(UnityGMClient.Network.GameMsgType.MSG_C2S_ApplyForDivorce)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
}
