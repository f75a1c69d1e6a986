/*
 * Defines a request that sends a new player signature as one string. Also defines the reply, which
 * decodes a result byte and then a text field. The reply class is registered with the
 * ChangeSignatureRes message type even though its name lacks the Res suffix.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 改变玩家签名
    /// </summary>

    public class GameMsg_C2S_ChangeSignature : GameMsgBase
    {
        public string   m_strChangeSignature; 

        public GameMsg_C2S_ChangeSignature()
            : base(GameMsgType.MSG_C2S_ChangeSignature)
        {
            m_strChangeSignature = ""; 
        }

        /// <summary>
        /// Writes only the signature string, which is empty if it was never assigned.
        /// </summary>
        public override bool doEncode( NetWriteBuffer DataOut ) 
        {
            DataOut.PutString(m_strChangeSignature); 
            return true;
        }

    }

    /// <summary>
    /// 返回消息
    /// </summary>

    public class GameMsg_S2C_ChangeSignature : GameMsgBase
    {
        public byte                  m_nRes; 
        public string                m_str; 

        public GameMsg_S2C_ChangeSignature()
            : base(GameMsgType.MSG_S2C_ChangeSignatureRes)
        {            
            m_nRes = 0; 
            m_str = ""; 
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeSignature(); }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The order must match the server payload: the result byte first, then the prefixed
            // string.
            m_nRes = DataIn.GetByte(); 
            m_str = DataIn.GetPerfixString(); 
            return true;
        }
    }
}
