/*
 * Decodes the server's reply to an exchange request: the exchange ID, a result code and a text,
 * then a count-prefixed list of reward items only when the code is 0. CreateMsg is the factory
 * registered with the message map, so incoming packets of this type become instances of this
 * class.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求兑换商品结果
    /// </summary>
    public class GameMsg_S2C_ExchangeDancePartyExchangeID : GameMsgBase
    {
        public uint m_nExchangeID;
        public byte m_nResult;
        public string m_strResult;

        public List<RewardItemElem> m_listItem = new List<RewardItemElem>();

        public GameMsg_S2C_ExchangeDancePartyExchangeID()
            : base(GameMsgType.MSG_S2C_ExchangeDancePartyExchangeID)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nExchangeID = DataIn.GetUInt();
            m_nResult = DataIn.GetByte();
            m_strResult = DataIn.GetPerfixString();

            // A nonzero result ends decoding here, so on failure m_listItem stays empty.
            if (0 == m_nResult)
            {
                ushort nCount = DataIn.GetUShort();
                for (int i = 0; i < nCount; ++i)
                {
                    RewardItemElem elem = new RewardItemElem();
                    elem.doDecode(DataIn);
                    m_listItem.Add(elem);
                }
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ExchangeDancePartyExchangeID();
        }
    }
}
