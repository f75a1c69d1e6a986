/*
 * Builds the client request to claim activity card rewards, carrying one-byte reward IDs that
 * doEncode writes as a count-prefixed sequence.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_C2S_GetActivityCardReward : GameMsgBase
    {
        public byte[] m_nRewardsID;
        public GameMSG_C2S_GetActivityCardReward(byte[] rewardsID)
            : base(GameMsgType.MSG_C2S_GetActivityCardReward)
        {
            m_nRewardsID = rewardsID;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Wire layout is a ushort count, then the raw bytes; e.g. {3, 7} is written as count
            // 2, then 3, then 7.
            DataOut.PutUShort((ushort)m_nRewardsID.Length);
            for (int i = 0; i < m_nRewardsID.Length; i++)
            {
                DataOut.PutByte(m_nRewardsID[i]);
            }
            return true;
        }
    }
}
