/*
 * Request for recharge-buy info; it declares no fields and no doEncode override.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetActivityRechargeBuy : GameMsgBase
    {
        public GameMsg_C2S_GetActivityRechargeBuy()
            :base(GameMsgType.MSG_C2S_GetActivityRechargeBuy)
        {
        }
    }
}
