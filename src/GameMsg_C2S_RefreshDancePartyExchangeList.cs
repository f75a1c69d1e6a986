/*
 * Builds the client request to refresh the exchange list; it has no body, so the message type set
 * in the constructor is all it sends.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求刷新商品列表
    /// </summary>
    public class GameMsg_C2S_RefreshDancePartyExchangeList : GameMsgBase
    {
        public GameMsg_C2S_RefreshDancePartyExchangeList()
            : base(GameMsgType.MSG_C2S_RefreshDancePartyExchangeList)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Writes nothing, so the request has an empty body.
            return true;     
        }
    }
}
