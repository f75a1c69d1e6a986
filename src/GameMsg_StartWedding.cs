/*
 * Defines a wedding start request with no payload, plus the server's success and failure replies,
 * each carrying a single uint. Only the server messages decode and offer CreateMsg.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{
    /// <summary>
    /// 客户端申请结婚
    /// </summary>
    public class GameMsg_C2S_StartWedding : GameMsgBase
    {
        public GameMsg_C2S_StartWedding() : base(GameMsgType.MSG_C2S_StartWedding)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // No fields are written; the request is identified by its message type alone.
            return true;
        }
    }

    /// <summary>
    /// 服务器返回准备结婚成功消息
    /// </summary>
	public class GameMsg_S2C_StartWeddingSuc : GameMsgBase
    {
        public uint marryData;

        public GameMsg_S2C_StartWeddingSuc() : base(GameMsgType.MSG_S2C_StartWeddingSuc) { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // marryData is kept as the raw uint; nothing in this message interprets it.
            marryData = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_StartWeddingSuc(); }
    }

    /// <summary>
    /// 服务器返回准备结婚失败消息
    /// </summary>
    public class GameMsg_S2C_StartWeddingFail : GameMsgBase
    {
        public uint m_nError;                           // 操作失败错误信息

        public GameMsg_S2C_StartWeddingFail() : base(GameMsgType.MSG_S2C_StartWeddingFail) { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The error is a 4-byte code stored unchanged for the caller to look up.
            m_nError = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_StartWeddingFail(); }

    }
}
