/*
 * Decodes the server's answer to a refresh request as a result byte and a prefixed result string;
 * CreateMsg lets the message map build it.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求刷新商品列表结果
    /// </summary>
    public class GameMsg_S2C_RefreshDancePartyExchangeList : GameMsgBase
    {
        public byte m_nResult;
        public string m_strResult;

        public GameMsg_S2C_RefreshDancePartyExchangeList()
            : base(GameMsgType.MSG_S2C_RefreshDancePartyExchangeList)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The byte is read before the string; swapping the two reads would misparse the
            // packet.
            m_nResult = DataIn.GetByte();
            m_strResult = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RefreshDancePartyExchangeList();
        }
    }
}
