/*
 * Checks how the client encodes star sign requests and decodes the matching server replies and the
 * info push. Each test queues a request or registers a push handler on core, reads back the bytes
 * the client sent through Sent and Read, and then feeds a hand-built reply through Reply. Reply
 * waits until the callback has stored the decoded message. PutRewards and AssertRewards share one
 * reward list so the inject sand and open chart tests check the same layout.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Star sign info, switch, inject sand, open chart.
    /// </summary>
    public class StarSignTests : ClientTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own freshly connected
        /// client.
        /// </summary>
        public StarSignTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Writes a ushort count of 2 followed by two reward items. The last field of the first
        /// item is -15, so the decoder has to keep a negative value through the round trip.
        /// </summary>
        private static void PutRewards(NetWriteBuffer b)
        {
            b.PutUShort(2);
            PutRewardItem(b, 2001, 4, -15);
            PutRewardItem(b, 2002, 9, 25);
        }

        /// <summary>
        /// Mirrors PutRewards exactly; any change to one must be made in the other.
        /// </summary>
        private static void AssertRewards(List<RewardItemElem> items)
        {
            Assert.Equal(2, items.Count);
            AssertRewardItem(items[0], 2001, 4, -15);
            AssertRewardItem(items[1], 2002, 9, 25);
        }

        [Fact]
        public void StarSignInfoPushIsDecoded()
        {
            GameMsg_S2C_StarSign_SyncInfo info = null;
            core.RegPushMsgGetStarSignInfo(msg => info = msg);
            Reply(GameMsgType.MSG_S2C_StarSign_SyncInfo, b =>
            {
                // Layout: a byte for the current sign, a ushort entry count, then per entry three
                // ushorts and a bool. The leading 999 and 998 of each entry are written but never
                // asserted, and the entries are read back by position 0 and 1.
                b.PutByte(7);
                b.PutUShort(2);
                b.PutUShort(999); b.PutUShort(11); b.PutUShort(21); b.PutBool(false);
                b.PutUShort(998); b.PutUShort(12); b.PutUShort(22); b.PutBool(true);
            }, () => info != null);
            Assert.Equal(7, info.m_nCurrStarSign);
            Assert.Equal(2, info.m_mapStarSignInfo.Count);
            Assert.Equal(11, info.m_mapStarSignInfo[0].nStarID);
            Assert.False(info.m_mapStarSignInfo[0].bFinished);
            Assert.Equal(12, info.m_mapStarSignInfo[1].nStarID);
            Assert.Equal(22, info.m_mapStarSignInfo[1].nStarCount);
            Assert.True(info.m_mapStarSignInfo[1].bFinished);
        }

        [Fact]
        public void SwitchSendsSignAndResultReachesCallback()
        {
            GameMsg_S2C_StarSign_SwitchRes result = null;
            GameMsg_C2S_StarSign_Switch change = new GameMsg_C2S_StarSign_Switch();
            change.m_nStarSignID = 9;
            core.SendMsgChangeStarSign(change, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_StarSign_Switch));
            // The sign ID travels as a single byte. A remaining count of 0 shows that no other
            // field follows it.
            Assert.Equal(9, read.GetByte());
            Assert.Equal(0, read.remaining());

            // The switch reply carries only a uint result code.
            Reply(GameMsgType.MSG_S2C_StarSign_SwitchRes, b => b.PutUInt(13), () => result != null);
            Assert.Equal(13u, result.m_nMsgCode);
        }

        [Fact]
        public void InjectSandSendsStarAndCountAndReadsRecordOnlyOnSuccess()
        {
            GameMsg_S2C_StarSign_InjectSandRes result = null;
            GameMsg_C2S_StarSign_InjectSand inject = new GameMsg_C2S_StarSign_InjectSand();
            inject.m_nStarID = 14;
            inject.m_nSandCount = 250;
            core.SendMsgInjectStarSand(inject, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_StarSign_InjectSand));
            // The star ID and the sand count are each sent as a ushort, so 250 fits without
            // truncation.
            Assert.Equal(14, read.GetUShort());
            Assert.Equal(250, read.GetUShort());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_StarSign_InjectSandRes, b =>
            {
                // On success, code 0 is followed by the record (star ID, star count, finished
                // flag) and then the rewards.
                b.PutUInt(0); b.PutUShort(14); b.PutUShort(260); b.PutBool(true); PutRewards(b);
            }, () => result != null);
            Assert.Equal(0u, result.m_nMsgCode);
            Assert.Equal(14, result.m_record.nStarID);
            Assert.Equal(260, result.m_record.nStarCount);
            Assert.True(result.m_record.bFinished);
            AssertRewards(result.m_listRewards);

            // Cleared so the wait predicate of the next Reply cannot be satisfied by the first
            // result.
            result = null;
            // A non-zero code with no further bytes must leave both the record and the rewards
            // null. This shows those fields are decoded only when the code is 0.
            Reply(GameMsgType.MSG_S2C_StarSign_InjectSandRes, b => b.PutUInt(5), () => result != null);
            Assert.Equal(5u, result.m_nMsgCode);
            Assert.Null(result.m_record);
            Assert.Null(result.m_listRewards);
        }

        [Fact]
        public void OpenChartSendsTimesAndRewardsReachCallback()
        {
            GameMsg_S2C_StarSign_OpenChartRes result = null;
            GameMsg_C2S_StarSign_OpenChart open = new GameMsg_C2S_StarSign_OpenChart();
            open.m_nTimes = 10;
            core.SendMsgChartCall(open, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_StarSign_OpenChart));
            Assert.Equal(10, read.GetByte());
            Assert.Equal(0, read.remaining());

            // Unlike inject sand, the rewards are decoded here even though the code is 3, not 0.
            Reply(GameMsgType.MSG_S2C_StarSign_OpenChartRes, b => { b.PutUInt(3); PutRewards(b); }, () => result != null);
            Assert.Equal(3u, result.m_nMsgCode);
            AssertRewards(result.m_listRewards);
        }
    }
}
