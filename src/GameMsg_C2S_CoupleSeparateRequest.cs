/*
 * Asks to separate from a partner. The constructor captures the target role ID, and doEncode
 * writes it as a single uint.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_CoupleSeparateRequest : UnityGMClient.Network.GameMsgBase
    {
        private uint m_nTargetID;

        public GameMsg_C2S_CoupleSeparateRequest(uint targetID)
            : base(UnityGMClient.Network.GameMsgType.MSG_C2S_CoupleSeparateRequest)
        {
            m_nTargetID = targetID;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nTargetID);
            return true;
        }
    }
}
