/*
 * Builds a request to enter a zone; its body is the one-byte m_nLocation, which defaults to 0.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_EnterZone : GameMsgBase
    {
        public byte m_nLocation = 0;
        public GameMsg_C2S_EnterZone()
            : base(GameMsgType.MSG_C2S_EnterZone)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nLocation);
            return true;
        }
    }
}
