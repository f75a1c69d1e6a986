/*
 * Sends a couple request. It carries the target role ID, a byte-sized confession type and the
 * confession text, and doEncode writes them in that order.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_C2S_SendCoupleRequest : UnityGMClient.Network.GameMsgBase
    {
        private uint m_nTargetID;
        private byte m_nConfessionType;
        private string m_strConfession;

        public GameMSG_C2S_SendCoupleRequest(uint targetID, byte type, string content)
            : base(UnityGMClient.Network.GameMsgType.MSG_C2S_SendCoupleRequest)
        {
            m_nTargetID = targetID;
            m_nConfessionType = type;
            m_strConfession = content;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // With a null buffer nothing is written, and the method returns true in both cases.
            if (DataOut != null)
            {
                DataOut.PutUInt(m_nTargetID);
                DataOut.PutByte(m_nConfessionType);
                DataOut.PutString(m_strConfession);
            }

            return true;
        }
    }
}
