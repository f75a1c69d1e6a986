/*
 * Decodes a partial statistics update: a ushort count, then that many AchieveStatistics records,
 * each appended to m_listUpdateStatistics. Unlike the full list reply, it carries no achievements
 * or scores.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    ///   Description : S2C
    /// </summary>
    public class GameMsg_S2C_UpdateAchieveStatisticsRes : GameMsgBase
    {
        public List<AchieveStatistics> m_listUpdateStatistics = new List<AchieveStatistics>();

        public GameMsg_S2C_UpdateAchieveStatisticsRes() : base(GameMsgType.MSG_S2C_UpdateAchieveStatisticsRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The count is read once in the loop initializer, so a count of 0 reads nothing
            // further and yields an empty list.
            for (int i = 0, iCount = DataIn.GetUShort(); i < iCount; ++i)
            {
                var newInfo = new AchieveStatistics();
                newInfo.doDecode(DataIn);
                m_listUpdateStatistics.Add(newInfo);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UpdateAchieveStatisticsRes();
        }
    }
}
