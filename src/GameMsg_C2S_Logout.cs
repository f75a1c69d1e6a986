/*
 * Defines the logout request the client sends to the server; it carries only its message type and
 * no payload.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_Logout : GameMsgBase
    {
        public GameMsg_C2S_Logout()
            : base(GameMsgType.MSG_ACCOUNT_C2S_PlayerLogout)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
}
