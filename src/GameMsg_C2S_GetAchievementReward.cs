/*
 * A request that carries one uint, taken from the constructor and written by doEncode as the whole
 * body.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    ///   Description : C2S
    /// </summary>
    public class GameMsg_C2S_GetAchievementReward : GameMsgBase
    {
        public uint m_nGetScoreReward; // client expect achievement reward

        public GameMsg_C2S_GetAchievementReward(uint score) : base(GameMsgType.MSG_C2S_GetAchievementReward)
        {
            m_nGetScoreReward = score;
        }

        public override bool doEncode(NetWriteBuffer dataOut)
        {
            dataOut.PutUInt(m_nGetScoreReward);
            return true;
        }
    }
}
