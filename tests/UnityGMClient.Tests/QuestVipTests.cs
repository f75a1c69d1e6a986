/*
 * Tests that quest and VIP messages decode and encode correctly. Each test registers a callback on
 * core and uses Reply to write a server message body with NetWriteBuffer. Reply is given a
 * predicate that turns true once the callback has stored the decoded message, and the test then
 * compares that message's fields with the written values. Outgoing requests are checked through
 * Sent and Read, which give back the body the client wrote for a message type.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Quests and VIP.
    /// </summary>
    public class QuestVipTests : ClientTestBase
    {
        public QuestVipTests()
        {
            // xUnit builds a new instance for every test, so each test starts on its own freshly
            // connected client.
            ConnectClient();
        }

        /// <summary>
        /// Writes one quest in the order the decoder reads it: uint ID, state byte, uint progress.
        /// Nine bytes per quest. In the tests below, state 3 decodes as eQuestState_HasReward and
        /// state 4 as eQuestState_Destroy.
        /// </summary>
        static void PutQuest(NetWriteBuffer b, uint id, byte state, uint progress)
        {
            b.PutUInt(id); b.PutByte(state); b.PutUInt(progress);
        }

        /// <summary>
        /// Writes the daily block: update time 1700, free count 2, random count 3, activeness 55,
        /// then a ushort count of 2 and the records 8 and 9. The full quest list and the standalone
        /// day update both use it, so both decoders are checked against one layout.
        /// </summary>
        static void PutDayInfo(NetWriteBuffer b)
        {
            b.PutUInt(1700); b.PutByte(2); b.PutByte(3); b.PutUInt(55);
            b.PutUShort(2); b.PutUInt(8); b.PutUInt(9);
        }

        [Fact]
        public void QuestPushesListDayAndUpdate()
        {
            GameMsg_S2C_GetQuestListRes list = null;
            GameMsg_S2C_UpdateQuestDayRes day = null;
            GameMsg_S2C_UpdateQuestRes update = null;
            core.PushMsgQuestListHandle(msg => list = msg);
            core.PushMsgUpdateQuestDayHandle(msg => day = msg);
            core.PushMsgUpdateQuestResHandle(msg => update = msg);

            Reply(GameMsgType.MSG_S2C_GetQuestListRes, b =>
            {
                // The leading ushort is the quest count, and both quests come before the day
                // block. If the decoder miscounts, every day field after them shifts.
                b.PutUShort(2); PutQuest(b, 101, 1, 3); PutQuest(b, 102, 3, 7);
                PutDayInfo(b);
            }, () => list != null);
            // Only the second quest is checked, because reading it correctly shows the first
            // quest's nine bytes were consumed exactly.
            Assert.Equal(102u, list.m_listQuest[1].m_nQuestID);
            Assert.Equal(eQuestState.eQuestState_HasReward, list.m_listQuest[1].m_eState);
            Assert.Equal(7u, list.m_listQuest[1].m_nProgress);
            Assert.Equal(1700u, list.m_questDayInfo.m_nUpdateTime);
            Assert.Equal(3, list.m_questDayInfo.m_nRandNum);
            Assert.Equal(55u, list.m_questDayInfo.m_nActivenessScore);
            Assert.Equal(new uint[] { 8, 9 }, list.m_questDayInfo.m_listRecord);

            // PutDayInfo matches Action<NetWriteBuffer> and is passed directly. The first of the
            // two bytes it writes, 2, is the free count checked on the next line.
            Reply(GameMsgType.MSG_S2C_UpdateQuestDayRes, PutDayInfo, () => day != null);
            Assert.Equal(2, day.m_nDayInfo.m_nFreeNum);
            // The update uses the same count-then-quests layout as the full list but has no day
            // block after it.
            Reply(GameMsgType.MSG_S2C_UpdateQuestRes, b => { b.PutUShort(2); PutQuest(b, 7, 2, 1); PutQuest(b, 8, 4, 2); }, () => update != null);
            Assert.Equal(eQuestState.eQuestState_Destroy, update.m_listQuest[1].m_eState);
        }

        [Fact]
        public void QuestRequestsAndReplies()
        {
            GameMsg_S2C_SubmitQuestRes submit = null;
            core.SendMsgSubmitQuest(new GameMsg_C2S_SubmitQuest { m_nQuestID = 321 }, msg => submit = msg);
            // The submit request body is only the uint quest ID.
            Assert.Equal(321u, Read(Sent(GameMsgType.MSG_C2S_SubmitQuest)).GetUInt());
            // The submit result carries a uint result code followed by the quest ID it answers.
            Reply(GameMsgType.MSG_S2C_SubmitQuestRes, b => { b.PutUInt(4); b.PutUInt(321); }, () => submit != null);
            Assert.Equal(4u, submit.m_nMsgCode);
            Assert.Equal(321u, submit.m_nQuestID);

            GameMsg_S2C_RandQuestRes rand = null;
            core.SendMsgRandQuest(new GameMsg_C2S_RandQuest(), msg => rand = msg);
            // The random-quest request has an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_RandQuest).Body);
            Reply(GameMsgType.MSG_S2C_RandQuestRes, b => b.PutUInt(6), () => rand != null);
            Assert.Equal(6u, rand.m_nMsgCode);

            GameMsg_S2C_DeleteRandQuestRes delete = null;
            core.SendMsgDeleteRandQuest(new GameMsg_C2S_DeleteRandQuest { m_nQuestID = 77 }, msg => delete = msg);
            Assert.Equal(77u, Read(Sent(GameMsgType.MSG_C2S_DeleteRandQuest)).GetUInt());
            Reply(GameMsgType.MSG_S2C_DeleteRandQuestRes, b => { b.PutUInt(1); b.PutUInt(77); }, () => delete != null);
            Assert.Equal(77u, delete.m_nQuestID);

            GameMsg_S2C_GetQuestRewardRes reward = null;
            core.SendMsgGetQuestReward(new GameMsg_C2S_GetQuestReward { m_nActivenessScore = 60 }, msg => reward = msg);
            Assert.Equal(60u, Read(Sent(GameMsgType.MSG_C2S_GetQuestReward)).GetUInt());
            // The reward reply is only awaited after this second send, which takes no callback.
            // Seeing reward filled therefore shows that the QuestAction send did not displace the
            // earlier reward callback.
            core.SendMsgGetQuestReward(new GameMsg_C2S_QuestAction { m_nQuestAction = 2 });
            Assert.Equal(new byte[] { 2 }, Sent(GameMsgType.MSG_C2S_QuestAction).Body);
            Reply(GameMsgType.MSG_S2C_GetQuestRewardRes, b => { b.PutUInt(0); b.PutUInt(60); }, () => reward != null);
            Assert.Equal(60u, reward.m_nActivenessScore);
        }

        [Fact]
        public void VipInfoLevelUpRewardAndDailyReward()
        {
            GameMSG_S2C_UpdateVIPInfo info = null;
            core.RegPushMsgUpdateVIPInfo(msg => info = msg);
            Reply(GameMsgType.MSG_S2C_UpdateVIPInfo, b =>
            {
                // VIP info layout: level byte, uint growth, uint reward time, then a ushort count
                // and that many record bytes.
                b.PutByte(5); b.PutUInt(1200); b.PutUInt(1700000000);
                b.PutUShort(2); b.PutByte(1); b.PutByte(4);
            }, () => info != null);
            Assert.Equal(5, info.m_VIPInfo.m_nLevel);
            Assert.Equal(1200u, info.m_VIPInfo.m_nGrowth);
            Assert.Equal(1700000000u, info.m_VIPInfo.m_nRewardTime);
            Assert.Equal(new byte[] { 1, 4 }, info.m_VIPInfo.m_listRecord);

            GameMsg_S2C_VIPLevelUpRewardResult levelUp = null;
            // The level argument goes out as a single byte, so 6 becomes the body {6}.
            core.SendMsgGetVIPLevelUpReward(6, msg => levelUp = msg);
            Assert.Equal(new byte[] { 6 }, Sent(GameMsgType.MSG_C2S_VIPLevelUpReward).Body);
            Reply(GameMsgType.MSG_S2C_VIPLevelUpRewardResult, b => { b.PutUInt(3); b.PutByte(6); }, () => levelUp != null);
            Assert.Equal(3u, levelUp.m_nMsgCode);
            Assert.Equal(6, levelUp.m_nVipLevel);

            GameMsg_S2C_GetVIPDailyRewardResult daily = null;
            core.SendMsgGetVIPDailyReward(msg => daily = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_GetVIPDailyReward).Body);
            // The daily result is a uint result code followed by the uint time of the last reward.
            Reply(GameMsgType.MSG_S2C_GetVIPDailyRewardResult, b => { b.PutUInt(0); b.PutUInt(1700000500); }, () => daily != null);
            Assert.Equal(1700000500u, daily.m_nLastRewardTime);
        }
    }
}
