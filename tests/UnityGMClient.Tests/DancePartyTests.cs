/*
 * Checks that the client encodes dance-party requests and decodes the matching server replies and
 * pushes. Each test registers a callback that stores the decoded message and sends a request
 * through core. It then reads back the body captured for that message type, feeds a hand-built
 * server body through Reply, and waits until the callback has stored something. PutRewards and
 * AssertRewards hold one reward-list layout that the treasure, exchange and grade-upgrade messages
 * all share.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Dance party retain grade, treasure, exchange list, exchange, unlock, pushes.
    /// </summary>
    public class DancePartyTests : ClientTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so ConnectClient runs once before each test
        /// in this class.
        /// </summary>
        public DancePartyTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Writes a reward list as a ushort count followed by that many entries from PutRewardItem.
        /// AssertRewards expects exactly these two entries in this order, so the two helpers must
        /// be changed together.
        /// </summary>
        private static void PutRewards(NetWriteBuffer b)
        {
            // The count has to match the number of entries written next, or the decoder reads past
            // the body or leaves bytes unread.
            b.PutUShort(2);
            // The third values -40 and 60 give one negative and one positive entry, so a read of
            // that field with the wrong sign shows up in AssertRewards.
            PutRewardItem(b, 1001, 3, -40);
            PutRewardItem(b, 1002, 5, 60);
        }

        private static void AssertRewards(List<RewardItemElem> items)
        {
            Assert.Equal(2, items.Count);
            AssertRewardItem(items[0], 1001, 3, -40);
            AssertRewardItem(items[1], 1002, 5, 60);
        }

        [Fact]
        public void RetainGradeRequestReplyAndPush()
        {
            GameMsg_S2C_RetainDanceGradeRes result = null;
            // The push handler is registered before any frame arrives, so the push sent at the end
            // of the test has a callback to reach.
            GameMsg_S2C_RetainDanceGrade push = null;
            core.PushMsgRetainDanceGradeHandle(msg => push = msg);
            core.SendMsgRetainDanGrade(new GameMsg_C2S_RetainDanceGradeReq(), msg => result = msg);
            // The retain request has no fields, so its captured body must be empty.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_RetainDanceGradeReq).Body);

            // The reply body is a result byte followed by a string; 4 and "no stars" must land in
            // m_nResult and m_strResult.
            Reply(GameMsgType.MSG_S2C_RetainDanceGradeRes, b => { b.PutByte(4); b.PutString("no stars"); }, () => result != null);
            Assert.Equal(4, result.m_nResult);
            Assert.Equal("no stars", result.m_strResult);
            // The push has an empty body, and the test only checks that it reaches its handler.
            Reply(GameMsgType.MSG_S2C_RetainDanceGrade, b => { }, () => push != null);
        }

        [Fact]
        public void OpenTreasureSendsIdAndReadsRewardsOnlyOnSuccess()
        {
            GameMsg_S2C_OpenDancePartyTreasure result = null;
            GameMsg_C2S_OpenDancePartyTreasure open = new GameMsg_C2S_OpenDancePartyTreasure();
            open.m_nTreasureID = 31;
            core.SendMsgOpenTreasure(open, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_OpenDancePartyTreasure));
            // The request body is exactly the uint treasure id; the remaining() of 0 that follows
            // shows nothing else is appended.
            Assert.Equal(31u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            // On success (result 0) the body is id, result, text and then the reward list written
            // by PutRewards.
            Reply(GameMsgType.MSG_S2C_OpenDancePartyTreasure, b => { b.PutUInt(31); b.PutByte(0); b.PutString("ok"); PutRewards(b); }, () => result != null);
            Assert.Equal(31u, result.m_nTreasureID);
            Assert.Equal(0, result.m_nResult);
            Assert.Equal("ok", result.m_strResult);
            AssertRewards(result.m_listRewardItem);

            // Cleared so that the wait condition of the next Reply is met only by the second
            // callback, not by the first result still held here.
            result = null;
            // With the nonzero result 2 the body stops after the string, so decoding succeeds only
            // if the reward list is skipped, which leaves m_listRewardItem empty.
            Reply(GameMsgType.MSG_S2C_OpenDancePartyTreasure, b => { b.PutUInt(32); b.PutByte(2); b.PutString("opened"); }, () => result != null);
            Assert.Equal(32u, result.m_nTreasureID);
            Assert.Equal(2, result.m_nResult);
            Assert.Equal("opened", result.m_strResult);
            Assert.Empty(result.m_listRewardItem);
        }

        [Fact]
        public void RefreshExchangeListRequestAndReply()
        {
            GameMsg_S2C_RefreshDancePartyExchangeList result = null;
            core.SendMsgRefreshExchangeGoods(new GameMsg_C2S_RefreshDancePartyExchangeList(), msg => result = msg);
            // The refresh request carries no fields, so its body is empty.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_RefreshDancePartyExchangeList).Body);

            // The refresh reply is only a result byte and a string, with no list.
            Reply(GameMsgType.MSG_S2C_RefreshDancePartyExchangeList, b => { b.PutByte(6); b.PutString("no refresh"); }, () => result != null);
            Assert.Equal(6, result.m_nResult);
            Assert.Equal("no refresh", result.m_strResult);
        }

        [Fact]
        public void ExchangeSendsIdAndReadsItemsOnlyOnSuccess()
        {
            GameMsg_S2C_ExchangeDancePartyExchangeID result = null;
            GameMsg_C2S_ExchangeDancePartyExchangeID exchange = new GameMsg_C2S_ExchangeDancePartyExchangeID();
            exchange.m_nExchangeID = 41;
            core.SendMsgExchangeGood(exchange, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_ExchangeDancePartyExchangeID));
            // Like the treasure request, the exchange request is just the uint exchange id.
            Assert.Equal(41u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            // Result 0 is followed by the same reward layout, decoded into m_listItem.
            Reply(GameMsgType.MSG_S2C_ExchangeDancePartyExchangeID, b => { b.PutUInt(41); b.PutByte(0); b.PutString("done"); PutRewards(b); }, () => result != null);
            Assert.Equal(41u, result.m_nExchangeID);
            Assert.Equal(0, result.m_nResult);
            Assert.Equal("done", result.m_strResult);
            AssertRewards(result.m_listItem);

            // Reset so the next wait is satisfied only by the failure reply.
            result = null;
            // A nonzero result 3 with no list after the string must decode to an empty m_listItem.
            Reply(GameMsgType.MSG_S2C_ExchangeDancePartyExchangeID, b => { b.PutUInt(42); b.PutByte(3); b.PutString("locked"); }, () => result != null);
            Assert.Equal(42u, result.m_nExchangeID);
            Assert.Equal(3, result.m_nResult);
            Assert.Empty(result.m_listItem);
        }

        [Fact]
        public void UnlockSendsIdAndReplyIsDecoded()
        {
            GameMsg_S2C_UnlockDancePartyExchangeID result = null;
            GameMsg_C2S_UnlockDancePartyExchangeID unlock = new GameMsg_C2S_UnlockDancePartyExchangeID();
            unlock.m_nExchangeID = 51;
            core.SendMsgUnLockExchangeGood(unlock, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_UnlockDancePartyExchangeID));
            // The unlock request body is just the uint exchange id.
            Assert.Equal(51u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            // The unlock reply has no item list whatever the result: uint id, result byte and
            // string.
            Reply(GameMsgType.MSG_S2C_UnlockDancePartyExchangeID, b => { b.PutUInt(51); b.PutByte(7); b.PutString("no points"); }, () => result != null);
            Assert.Equal(51u, result.m_nExchangeID);
            Assert.Equal(7, result.m_nResult);
            Assert.Equal("no points", result.m_strResult);
        }

        [Fact]
        public void PartyInfoAndUpgradePushesAreDecoded()
        {
            GameMsg_S2C_GetDancePartyInfo info = null;
            MSG_S2C_UpgradeDanceGrade upgrade = null;
            // Both pushes are registered up front; each one writes its own local, so each wait
            // checks only its own message.
            core.PushMsgDancePartyInfoHandle(msg => info = msg);
            core.PushMsgUpgradeDanceGradeHandle(msg => upgrade = msg);

            Reply(GameMsgType.MSG_S2C_GetDancePartyInfo, b =>
            {
                // Layout: ushort star count, ushort refresh count, then a ushort-counted treasure
                // list of (uint id, bool received, uint target count).
                b.PutUShort(12); b.PutUShort(3);
                b.PutUShort(2);
                b.PutUInt(61); b.PutBool(true); b.PutUInt(100);
                b.PutUInt(62); b.PutBool(false); b.PutUInt(200);
                // The second list is the point exchanges, ushort count then (uint id, bool locked,
                // bool exchanged).
                b.PutUShort(2);
                // The two exchange entries swap their bools, so reading locked and exchanged in
                // the wrong order fails the asserts.
                b.PutUInt(71); b.PutBool(true); b.PutBool(false);
                b.PutUInt(72); b.PutBool(false); b.PutBool(true);
            }, () => info != null);
            Assert.Equal(12, info.m_nCurrDancePartyStars);
            Assert.Equal(3, info.m_nDancePartyRefreshExchangeCount);
            Assert.Equal(2, info.m_listDancePartyDailyTreasure.Count);
            Assert.True(info.m_listDancePartyDailyTreasure[0].bIsReceived);
            Assert.Equal(62u, info.m_listDancePartyDailyTreasure[1].nTreasureID);
            Assert.False(info.m_listDancePartyDailyTreasure[1].bIsReceived);
            Assert.Equal(200u, info.m_listDancePartyDailyTreasure[1].nTargetCount);
            Assert.Equal(2, info.m_listDancePartyPointExchange.Count);
            Assert.True(info.m_listDancePartyPointExchange[0].bIsLocked);
            Assert.Equal(72u, info.m_listDancePartyPointExchange[1].nExchangeID);
            Assert.False(info.m_listDancePartyPointExchange[1].bIsLocked);
            Assert.True(info.m_listDancePartyPointExchange[1].bIsExchanged);

            // The upgrade push body is only the reward list, so PutRewards serves directly as the
            // writer.
            Reply(GameMsgType.MSG_S2C_UpgradeDanceGrade, PutRewards, () => upgrade != null);
            AssertRewards(upgrade.m_listRewardItem);
        }
    }
}
