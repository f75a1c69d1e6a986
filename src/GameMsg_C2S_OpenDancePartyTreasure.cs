/*
 * Builds the client request to open one treasure chest: the base constructor tags the message type
 * and doEncode writes the payload.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
        /// <summary>
        /// 请求打开宝箱
        /// </summary>
        public class GameMsg_C2S_OpenDancePartyTreasure : GameMsgBase
        {
            public uint m_nTreasureID = 0;

            public GameMsg_C2S_OpenDancePartyTreasure()
                : base(GameMsgType.MSG_C2S_OpenDancePartyTreasure)
            {
            }

            public override bool doEncode(NetWriteBuffer DataOut)
            {
                // The whole body is this single uint, which stays 0 if the caller never sets it.
                DataOut.PutUInt(m_nTreasureID);
                return true;
            }
        }
}
