/*
 * Confirms that a separation request succeeded. There is no payload, so doDecode reads nothing and
 * the message type alone signals the outcome.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_CoupleSeparateRequestSuc : UnityGMClient.Network.GameMsgBase
    {
        public GameMsg_S2C_CoupleSeparateRequestSuc() : base(UnityGMClient.Network.GameMsgType.MSG_S2C_CoupleSeparateRequestSuc)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public static GameMsg_S2C_CoupleSeparateRequestSuc CreateMsg()
        {
            return new GameMsg_S2C_CoupleSeparateRequestSuc();
        }
    }
}
