/*
 * Builds the client request to exchange one item: the base constructor sets the message type and
 * doEncode writes the payload.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求兑换商品
    /// </summary>
    public class GameMsg_C2S_ExchangeDancePartyExchangeID : GameMsgBase
    {
        public uint m_nExchangeID = 0;

        public GameMsg_C2S_ExchangeDancePartyExchangeID()
            : base(GameMsgType.MSG_C2S_ExchangeDancePartyExchangeID)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The body is just this uint, and no other field is written.
            DataOut.PutUInt(m_nExchangeID);
            return true;
        }
    }
}
