/*
 * Tells the client that the divorce has taken effect. There is no payload, so doDecode reads
 * nothing and returns true for any buffer, null included.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_NotifyDivorced : UnityGMClient.Network.GameMsgBase
    {
        public GameMsg_S2C_NotifyDivorced()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_NotifyDivorced)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {

            return true;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyDivorced();
        }
    }
}
