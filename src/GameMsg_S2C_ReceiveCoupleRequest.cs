/*
 * Delivers a couple request to its target. doDecode reads the sender ID, sender name, confession
 * type and confession text in that order. The type and text match the last two values
 * GameMSG_C2S_SendCoupleRequest writes.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_ReceiveCoupleRequest : UnityGMClient.Network.GameMsgBase
    {
        public uint m_nSenderID;
        public string m_strSenderName;
        public byte m_nConfessionType;
        public string m_strConfession;

        public GameMsg_S2C_ReceiveCoupleRequest()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_ReceiveCoupleRequest)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nSenderID = DataIn.GetUInt();
            m_strSenderName = DataIn.GetUTF8String();
            m_nConfessionType = DataIn.GetByte();
            m_strConfession = DataIn.GetUTF8String();
            return true;
        }

        public static GameMsg_S2C_ReceiveCoupleRequest CreateMsg()
        {
            return new GameMsg_S2C_ReceiveCoupleRequest();
        }
    }
}
