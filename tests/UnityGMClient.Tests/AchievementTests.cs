/*
 * Checks that the client core encodes achievement and title requests and decodes the matching
 * server replies and pushes, field by field. Each step registers a callback or sends a request
 * through core, then reads back the outgoing body with Sent and Read where one is expected. It
 * then feeds a hand-built server message through Reply, whose last argument is the condition the
 * captured callback makes true, and asserts on the decoded fields. The writes in every reply must
 * follow the exact order and width the decoder reads, or every later field shifts.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Achievements and titles.
    /// </summary>
    public class AchievementTests : ClientTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from its own
        /// ConnectClient call.
        /// </summary>
        public AchievementTests()
        {
            ConnectClient();
        }

        [Fact]
        public void AchievementListRewardAndStatistics()
        {
            // Stays null until the callback fires, which is what Reply's condition watches.
            GameMsg_S2C_GetAchievementListRes list = null;
            core.SyncAchievementList(msg => list = msg);
            Reply(GameMsgType.MSG_S2C_GetAchievementListRes, b =>
            {
                // The achievement count is a ushort, and each entry is an id (uint), progress
                // (uint), state (byte) and completion time (uint).
                b.PutUShort(2);
                b.PutUInt(11); b.PutUInt(5); b.PutByte(1); b.PutUInt(1000);
                b.PutUInt(12); b.PutUInt(6); b.PutByte(2); b.PutUInt(2000);
                // The statistics list follows with its own ushort count, and each entry is an
                // event byte and a uint count.
                b.PutUShort(2);
                b.PutByte(3); b.PutUInt(30);
                b.PutByte(4); b.PutUInt(40);
                // The total and last scores come after both lists, so miscounting either list
                // would corrupt them.
                b.PutUInt(700); b.PutUInt(80);
            }, () => list != null);
            // Mapping to ids checks that both entries were decoded in wire order.
            Assert.Equal(new uint[] { 11, 12 }, list.m_listAchievement.ConvertAll(a => a.m_nAchieveId));
            Assert.Equal(6u, list.m_listAchievement[1].m_nProcess);
            Assert.Equal(2, (int)list.m_listAchievement[1].m_nState);
            Assert.Equal(2000u, list.m_listAchievement[1].m_nCompleteTime);
            Assert.Equal(4, (int)list.m_listStatistics[1].m_nEvent);
            Assert.Equal(40u, list.m_listStatistics[1].m_nCount);
            Assert.Equal(700u, list.m_nTotalScore);
            Assert.Equal(80u, list.m_nLastScore);

            GameMsg_S2C_GetAchievementRewardRes reward = null;
            core.SendMsgGetAchievementReward(300, msg => reward = msg);
            // The reward request body is only the uint 300, and zero bytes remaining proves
            // nothing else was written.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_GetAchievementReward));
            Assert.Equal(300u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_GetAchievementRewardRes, b => { b.PutUInt(1); b.PutUInt(50); }, () => reward != null);
            Assert.Equal(1u, reward.m_nMsgCode);
            Assert.Equal(50u, reward.m_nLastScore);

            GameMsg_S2C_UpdateAchieveStatisticsRes update = null;
            core.UpdateAchieveStatistics(msg => update = msg);
            Reply(GameMsgType.MSG_S2C_UpdateAchieveStatisticsRes, b =>
            {
                // The update push reuses the statistics layout of the list reply: a ushort count,
                // then an event byte and a uint count per entry.
                b.PutUShort(2);
                b.PutByte(7); b.PutUInt(70);
                b.PutByte(8); b.PutUInt(80);
            }, () => update != null);
            Assert.Equal(2, update.m_listUpdateStatistics.Count);
            Assert.Equal(80u, update.m_listUpdateStatistics[1].m_nCount);
        }

        [Fact]
        public void EquipTitleAndTitleUpdates()
        {
            GameMsg_S2C_EquipTitleRes equip = null;
            core.SendMsgEquipTitle(9, msg => equip = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_EquipTitle));
            // The title id goes out as a ushort, not a uint.
            Assert.Equal(9, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_EquipTitleRes, b => { b.PutUInt(2); b.PutUShort(9); }, () => equip != null);
            Assert.Equal(2u, equip.m_nMsgCode);
            Assert.Equal(9, equip.m_nTitleID);

            GameMsg_S2C_UpdateTitleRes titles = null;
            core.UpdateTitle(msg => titles = msg);
            Reply(GameMsgType.MSG_S2C_UpdateTitleRes, b =>
            {
                // The first ushort is the delete count (2), followed by ids 3 and 4. The second
                // ushort is the update count, and each update is an id (ushort), get time (uint),
                // expire time (uint) and equipped flag (bool).
                b.PutUShort(2); b.PutUShort(3); b.PutUShort(4);
                b.PutUShort(2);
                b.PutUShort(5); b.PutUInt(100); b.PutUInt(200); b.PutBool(false);
                b.PutUShort(6); b.PutUInt(300); b.PutUInt(400); b.PutBool(true);
            }, () => titles != null);
            Assert.Equal(new ushort[] { 3, 4 }, titles.m_listDelete);
            Assert.Equal(6, titles.m_listUpdate[1].m_nTitleID);
            Assert.Equal(300u, titles.m_listUpdate[1].m_nGetTime);
            Assert.Equal(400u, titles.m_listUpdate[1].m_nExpireTime);
            Assert.True(titles.m_listUpdate[1].m_bEquiped);

            // Removing the registrations stops the pushes from reaching the old callbacks.
            core.RemoveAllAchievementRegisterMsg();
            // This callback is registered after the removal, so it alone should receive the coming
            // equip reply.
            GameMsg_S2C_EquipTitleRes after = null;
            core.SendMsgEquipTitle(1, msg => after = msg);
            // Takes the resent request so it does not linger for a later Sent check.
            Sent(GameMsgType.MSG_C2S_EquipTitle);
            titles = null;
            // The condition is simply true because no callback is expected to fire for this push.
            // The body is two empty lists.
            Reply(GameMsgType.MSG_S2C_UpdateTitleRes, b => { b.PutUShort(0); b.PutUShort(0); }, () => true);
            // The equip reply gives a condition that does come true, after which titles is checked
            // to still be null.
            Reply(GameMsgType.MSG_S2C_EquipTitleRes, b => { b.PutUInt(0); b.PutUShort(1); }, () => after != null);
            Assert.Null(titles);
        }
    }
}
