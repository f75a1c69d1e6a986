/*
 * Builds the client's answer to a love letter. The constructor stores the target role ID and the
 * accept flag, and doEncode writes them as a uint followed by a bool.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_C2S_ProcessLoveLetter : UnityGMClient.Network.GameMsgBase
    {
        uint m_nTargetID;
        bool m_bAccept;

        public GameMSG_C2S_ProcessLoveLetter(uint targetId, bool accept)
            : base(UnityGMClient.Network.GameMsgType.MSG_C2S_ProcessLoveLetter)
        {
            m_nTargetID = targetId;
            m_bAccept = accept;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nTargetID);
            DataOut.PutBool(m_bAccept);
            return true;
        }
    }
}
