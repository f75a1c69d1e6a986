/*
 * Confirms that a couple request succeeded. There is no payload, so doDecode reads nothing and the
 * message type alone carries the outcome.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_S2C_SendCoupleRequestSuc : UnityGMClient.Network.GameMsgBase
    {
        public GameMSG_S2C_SendCoupleRequestSuc() : base(UnityGMClient.Network.GameMsgType.MSG_S2C_SendCoupleRequestSuc)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public static GameMSG_S2C_SendCoupleRequestSuc CreateMsg()
        {
            return new GameMSG_S2C_SendCoupleRequestSuc();
        }
    }
}
