/*
 * Receives the recharge-buy sync notification, which carries no payload, so the message type alone
 * is the signal.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_RechargeBuy_SyncInfo : GameMsgBase
    {
        public static GameMsg_S2C_RechargeBuy_SyncInfo CreateMsg()
        {
            return new GameMsg_S2C_RechargeBuy_SyncInfo();
        }
        public GameMsg_S2C_RechargeBuy_SyncInfo()
            : base(GameMsgType.MSG_S2C_RechargeBuy_SyncInfo)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Reads nothing from the buffer and reports success.
            return true;
        }
    }
}
