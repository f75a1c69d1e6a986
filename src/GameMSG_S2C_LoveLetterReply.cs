/*
 * Decodes the server's reply to a love letter. doDecode passes the buffer to a CLoveLetterReply,
 * whose constructor reads the sender, the target, the accept flag and the error text. Couple data
 * follows only when the letter was accepted with no error. CreateMsg returns a fresh, undecoded
 * instance.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_S2C_LoveLetterReply : UnityGMClient.Network.GameMsgBase
    {
        public CLoveLetterReply m_replyLoveLetter;

        public GameMSG_S2C_LoveLetterReply()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_LoveLetterReply)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_replyLoveLetter = new CLoveLetterReply(DataIn);
            return true;
        }

        public static GameMSG_S2C_LoveLetterReply CreateMsg()
        {
            return new GameMSG_S2C_LoveLetterReply();
        }
    }

    public class CLoveLetterReply
    {
        public uint m_nSenderID;
        public uint m_nTargetID;
        public bool m_bAccept;
        public string m_strError;
        public CCoupleInfo m_CoupleInfo;

        public CLoveLetterReply(NetReadBuffer buffer)
        {
            DoDecode(buffer);
        }

        public void DoDecode(NetReadBuffer buffer)
        {
            m_nSenderID = buffer.GetUInt();
            m_nTargetID = buffer.GetUInt();
            m_bAccept = buffer.GetBool();
            m_strError = buffer.GetUTF8String();
            // Couple info is read only when the accept flag is true and the error string is null
            // or empty. For example, accept=true with error "" reads a CCoupleInfo. Accept=false
            // reads nothing more and leaves m_CoupleInfo null.
            if (m_bAccept && string.IsNullOrEmpty(m_strError))
                m_CoupleInfo = new CCoupleInfo(buffer);
        }
    }
}
