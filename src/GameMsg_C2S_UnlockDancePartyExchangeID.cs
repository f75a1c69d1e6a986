/*
 * Builds the client request to unlock one exchange item, sending the ID in m_nExchangeID as its
 * only payload.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求解锁舞会商品
    /// </summary>
    public class GameMsg_C2S_UnlockDancePartyExchangeID : GameMsgBase
    {
        public uint m_nExchangeID = 0;

        public GameMsg_C2S_UnlockDancePartyExchangeID()
            : base(GameMsgType.MSG_C2S_UnlockDancePartyExchangeID)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Written as a uint; it stays 0 if the caller never sets it.
            DataOut.PutUInt(m_nExchangeID);
            return true;
        }
    }
}
