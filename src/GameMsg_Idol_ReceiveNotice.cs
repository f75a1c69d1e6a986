/*
 * Claims a notice by its 16-bit id and decodes the reply, which is just a uint result code. The
 * request id is passed through the constructor, and the reply is built with CreateMsg before
 * decoding.
 */
namespace UnityGMClient
{
    using UnityGMClient.Network;
    using UnityGMClient.Network.Utility;


    /// <summary>
    /// 领取公告下发
    /// </summary>
    public sealed class GameMsg_C2S_Idol_ReceiveNotice : GameMsgBase
    {
        /// <summary>
        /// Public, so it can still be changed after construction and before encoding.
        /// </summary>
        public ushort m_nNoticeID = 0;

        public GameMsg_C2S_Idol_ReceiveNotice(ushort _m_nNoticeID)
            : base(GameMsgType.MSG_C2S_Idol_ReceiveNotice)
        {
            this.m_nNoticeID = _m_nNoticeID;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nNoticeID);
	        return true;
        }
    }

    /// <summary>
    /// 领取公告回复
    /// </summary>
    public sealed class GameMsg_S2C_Idol_ReceiveNoticeRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_Idol_ReceiveNoticeRes()
            : base(GameMsgType.MSG_S2C_Idol_ReceiveNoticeRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The reply carries no notice id, only the code.
            m_nMsgCode = DataIn.GetUInt();
	        return true;
        }

        /// <summary>
        /// 构建消息
        /// </summary>
        public static GameMsg_S2C_Idol_ReceiveNoticeRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_ReceiveNoticeRes();
        }
    }
	
}
