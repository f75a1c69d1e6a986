/*
 * Decodes the server's reply to an unlock request: the exchange ID, a result byte and a result
 * text. Unlike the exchange reply, no item list follows, even when the result is 0. CreateMsg lets
 * the message map create it.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求解锁舞会商品结果
    /// </summary>
    public class GameMsg_S2C_UnlockDancePartyExchangeID : GameMsgBase
    {
        public uint m_nExchangeID;
        public byte m_nResult;
        public string m_strResult;

        public GameMsg_S2C_UnlockDancePartyExchangeID()
            : base(GameMsgType.MSG_S2C_UnlockDancePartyExchangeID)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nExchangeID = DataIn.GetUInt();
            m_nResult = DataIn.GetByte();
            m_strResult = DataIn.GetPerfixString();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UnlockDancePartyExchangeID();
        }
    }
}
