/*
 * Defines a request to buy a decoration, which encodes only its uint id. Also defines the server
 * reply, which decodes one result byte. The reply's CreateMsg gives the receiving side a fresh
 * instance to decode into.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    ///  请求购买装饰物
    /// </summary>
    public class GameMsg_C2S_BuyDecoration : GameMsgBase
    {
        /// <summary>
        /// Id of the decoration to buy. It stays 0 unless the caller sets it before encoding.
        /// </summary>
        public uint m_nId;
        public GameMsg_C2S_BuyDecoration()
            : base(GameMsgType.MSG_C2S_BuyDecoration)
        {
            m_nId = 0;
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nId);
            return true;
        }
    }
    /// <summary>
    /// 服务器返回结果
    /// </summary>
    public class GameMsg_S2C_BuyDecorationRes : GameMsgBase
    {
        public byte m_nRes;

        public GameMsg_S2C_BuyDecorationRes()
            : base(GameMsgType.MSG_S2C_BuyDecorationRes)
        {
            m_nRes = 0;
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_BuyDecorationRes(); }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The reply body is this single byte, so nothing else is read.
            m_nRes = DataIn.GetByte();
            return true;
        }
    }
}
