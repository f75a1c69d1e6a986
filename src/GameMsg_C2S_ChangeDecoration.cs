/*
 * Defines a request that asks to change the decoration shown on the player, carrying only a uint
 * id. Also defines the server reply, which decodes one result byte. Only the reply has a CreateMsg
 * factory, so only it is built on receipt.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求改变装饰物
    /// </summary>
    public class GameMsg_C2S_ChangeDecoration : GameMsgBase
    {
        /// <summary>
        /// Id of the decoration to show. It is 0 until the caller sets it, and 0 is what gets
        /// encoded otherwise.
        /// </summary>
        public uint m_nId;
        /// <summary>
        /// 请求改变玩家当前展示的装饰品
        /// </summary>
        public GameMsg_C2S_ChangeDecoration()
            : base(GameMsgType.MSG_C2S_ChangeDecoration)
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
    /// 服务器返回装饰物变更结果
    /// </summary>
    public class GameMsg_S2C_ChangeDecorationRes : GameMsgBase
    {
        public byte m_nRes;

        public GameMsg_S2C_ChangeDecorationRes()
            : base(GameMsgType.MSG_S2C_ChangeDecorationRes)
        {
            m_nRes = 0;
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeDecorationRes(); }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // This byte is the whole reply, read into m_nRes.
            m_nRes = DataIn.GetByte();
            return true;
        }
    }
}
