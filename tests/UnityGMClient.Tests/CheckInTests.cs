/*
 * Tests the check-in messages: the pushed info, checking in, filling in missed days, and the
 * cumulative target reward. Every response starts with a uint message code. The tests show that
 * reward items are decoded only when that code is 0; for any other code the reward stays null and
 * nothing follows the code. Reward items are built from one ID with the other fields derived from
 * it, so swapped fields fail the asserts.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Check-in info, check in, fill in, cumulative reward.
    /// </summary>
    public class CheckInTests : ClientTestBase
    {
        public CheckInTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Count is id+1 and matune is the negated ID. For example, 200 gives item 200, count 201
        /// and matune -200.
        /// </summary>
        private static void PutReward(NetWriteBuffer b, uint id)
        {
            PutRewardItem(b, id, id + 1, -(int)id);
        }

        private static void PutTwoRewards(NetWriteBuffer b)
        {
            // Writes code 0, then a ushort count of 2, then items 300 and 400, which is the layout
            // AssertTwoRewards expects back.
            b.PutUInt(0); b.PutUShort(2); PutReward(b, 300); PutReward(b, 400);
        }

        private static void AssertTwoRewards(List<RewardItemElem> rewards)
        {
            Assert.Equal(2, rewards.Count);
            AssertRewardItem(rewards[0], 300, 301, -300);
            AssertRewardItem(rewards[1], 400, 401, -400);
        }

        [Fact]
        public void CheckInInfoPushReachesCallback()
        {
            GameMsg_S2C_GetCheckInInfo info = null;
            core.RegPushMsgCheckInInfo(msg => info = msg);

            // Five fields in decoder order: check-in count, renew count, can-renew count,
            // checked-in flag, target count.
            Reply(GameMsgType.MSG_S2C_GetCheckInInfo, b => { b.PutByte(12); b.PutByte(3); b.PutByte(2); b.PutBool(true); b.PutByte(5); }, () => info != null);
            Assert.Equal(12, info.m_nCheckInCount);
            Assert.Equal(3, info.m_nRenewCount);
            Assert.Equal(2, info.m_nCanRenewCount);
            Assert.True(info.m_bCheckIn);
            Assert.Equal(5, info.m_nTargetCount);
        }

        [Fact]
        public void CheckInCarriesARewardOnlyOnSuccess()
        {
            GameMsg_S2C_CheckIn result = null;
            core.SendMsgCheckIn(new GameMsg_C2S_CheckIn(), msg => result = msg);
            // Check-in sends only the message type, with an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_CheckIn_Act).Body);

            // On success a single reward item follows the code directly, with no count, unlike the
            // renew and target replies.
            Reply(GameMsgType.MSG_S2C_CheckIn_ActRes, b => { b.PutUInt(0); PutReward(b, 200); }, () => result != null);
            Assert.Equal(0u, result.m_nMsgCode);
            AssertRewardItem(result.m_ItemReward, 200, 201, -200);

            // Clearing result makes the next pump wait for a new delivery; otherwise its predicate
            // would already hold. The callback passed with the send still receives this second
            // reply.
            result = null;
            // Code 6 with nothing after it: a failure body ends at the code.
            Reply(GameMsgType.MSG_S2C_CheckIn_ActRes, b => b.PutUInt(6), () => result != null);
            Assert.Equal(6u, result.m_nMsgCode);
            Assert.Null(result.m_ItemReward);
        }

        [Fact]
        public void FillCheckInSendsCountAndRewardsOnlyOnSuccess()
        {
            GameMsg_S2C_FillCheckIn result = null;
            GameMsg_C2S_FillCheckIn fill = new GameMsg_C2S_FillCheckIn();
            fill.m_nCount = 4;
            core.SendMsgFillCheckIn(fill, msg => result = msg);

            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_CheckIn_Renew));
            // The fill count travels as a ushort and is the whole body.
            Assert.Equal(4, read.GetUShort());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_CheckIn_RenewRes, PutTwoRewards, () => result != null);
            Assert.Equal(0u, result.m_nMsgCode);
            AssertTwoRewards(result.m_ItemReward);

            result = null;
            // Failure code 7 alone leaves the reward list null rather than empty.
            Reply(GameMsgType.MSG_S2C_CheckIn_RenewRes, b => b.PutUInt(7), () => result != null);
            Assert.Equal(7u, result.m_nMsgCode);
            Assert.Null(result.m_ItemReward);
        }

        [Fact]
        public void CumulativeRewardRewardsOnlyOnSuccess()
        {
            GameMsg_S2C_CheckIn_Reward result = null;
            core.SendMsgGetCumulativeCheckInReward(new GameMsg_C2S_CheckIn_Reward(), msg => result = msg);
            // The target-reward request also has an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_CheckIn_GetTargetReward).Body);

            Reply(GameMsgType.MSG_S2C_CheckIn_GetTargetRewardRes, PutTwoRewards, () => result != null);
            Assert.Equal(0u, result.m_nMsgCode);
            AssertTwoRewards(result.m_ItemReward);

            result = null;
            // Same failure shape as renew: a code alone, then a null list.
            Reply(GameMsgType.MSG_S2C_CheckIn_GetTargetRewardRes, b => b.PutUInt(8), () => result != null);
            Assert.Equal(8u, result.m_nMsgCode);
            Assert.Null(result.m_ItemReward);
        }
    }
}
