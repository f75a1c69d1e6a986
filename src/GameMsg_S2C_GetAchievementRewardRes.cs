/*
 * Reply to an achievement reward request, decoded as a uint code followed by the remaining score;
 * CreateMsg is the factory registered for its message type.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    ///   Description : S2C
    /// </summary>
    public class GameMsg_S2C_GetAchievementRewardRes : GameMsgBase
    {
        public uint m_nMsgCode; // msg code , When received, updata   MSG_C2S_GetAchievementList = 12032,
        public uint m_nLastScore;

        public GameMsg_S2C_GetAchievementRewardRes() : base(GameMsgType.MSG_S2C_GetAchievementRewardRes)
        {
        }

        public override bool doDecode(NetReadBuffer dataIn)
        {
            // Reads the code and then the score; swapping them would put each value in the other
            // field, since both are uints.
            m_nMsgCode = dataIn.GetUInt();
            m_nLastScore = dataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetAchievementRewardRes();
        }
    }
}
