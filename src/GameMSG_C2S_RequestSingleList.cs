/*
 * Asks the server for the single-player list. The request has no payload, so doEncode writes
 * nothing and returns true.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_C2S_RequestSingleList : UnityGMClient.Network.GameMsgBase
    {
        public GameMSG_C2S_RequestSingleList() : base(UnityGMClient.Network.GameMsgType.MSG_C2S_RequestSingleList)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
}
