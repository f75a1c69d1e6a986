/*
 * Decodes the full achievement snapshot: a ushort-counted list of AchievementInfo records, then a
 * ushort-counted list of AchieveStatistics records, then the total and remaining scores. Each
 * record decodes itself from the same buffer, so the reads stay in sequence and the scores come
 * last.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    ///   Description : S2C
    /// </summary>
    public class GameMsg_S2C_GetAchievementListRes : GameMsgBase
    {
        public uint m_nTotalScore; //成就总分数
        public uint m_nLastScore; //剩余成就分数
        /// <summary>
        /// The lists are created with the object and only appended to, so decoding the same
        /// instance twice doubles the entries.
        /// </summary>
        public List<AchievementInfo> m_listAchievement = new List<AchievementInfo>();
        public List<AchieveStatistics> m_listStatistics = new List<AchieveStatistics>();

        public GameMsg_S2C_GetAchievementListRes() : base(GameMsgType.MSG_S2C_GetAchievementListRes)
        {
        }

        public override bool doDecode(NetReadBuffer pBuffer)
        {
            // With a null buffer, the message decodes as success with empty lists and zero scores.
            if (null == pBuffer)
            {
                return true;
            }
          
            var nAchievementCnt = pBuffer.GetUShort();
            for (var i = 0; i < nAchievementCnt; ++i)
            {
                var pAchievementInfo = new AchievementInfo();
                pAchievementInfo.doDecode(pBuffer);
                m_listAchievement.Add(pAchievementInfo);
            }
            var nStatisticsCnt = pBuffer.GetUShort();
            for (var i = 0; i < nStatisticsCnt; ++i)
            {
                var newInfo = new AchieveStatistics();
                newInfo.doDecode(pBuffer);
                m_listStatistics.Add(newInfo);
            }
            m_nTotalScore = pBuffer.GetUInt();
            m_nLastScore = pBuffer.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetAchievementListRes();
        }
    }
}
