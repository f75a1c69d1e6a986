/*
 * Exercises the client's idol-group messaging against a scripted server. Each test either
 * registers a push handler or sends a request with a callback, feeds back a reply body built field
 * by field, and then checks two things: the request bytes the client sent and the fields decoded
 * from the reply. Get ties a callback to the delivered reply, while Sent and Read expose what went
 * out. The Put helpers and their matching Assert helpers derive every field from one seed or id,
 * so a single number both builds a body and predicts its decoded values.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Idol groups (pushes, list, search, apply, create, logo, rename, leader, dismiss,
    /// kick, applies, quit, notices, compete, battles, exchange, champion).
    /// </summary>
    public class IdolTests : ClientTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with its own freshly
        /// connected client.
        /// </summary>
        public IdolTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Hands a callback to call (a Reg or SendMsg), replies with the body write builds and
        /// returns what the callback got.
        /// </summary>
        private T Get<T>(Action<Action<T>> call, GameMsgType type, Action<NetWriteBuffer> write) where T : class
        {
            T got = null;
            // The callback only stores the message, and Reply is given got != null as its
            // condition, so it is the delivery of the reply that fills got.
            call(m => got = m);
            Reply(type, write, () => got != null);
            return got;
        }

        /// <summary>
        /// Builds a body of consecutive uints in argument order. UInts(4, 1001) writes 4 then 1001,
        /// which matches replies whose fields are a code followed by an id.
        /// </summary>
        private static Action<NetWriteBuffer> UInts(params uint[] values)
        {
            return b => { foreach (uint v in values) b.PutUInt(v); };
        }

        private void SentUInt(GameMsgType type, uint value)
        {
            // Reads back the body of the given request and requires it to hold exactly one uint
            // equal to value. The remaining check fails if the client wrote any extra field.
            NetReadBuffer read = Read(Sent(type));
            Assert.Equal(value, read.GetUInt());
            Assert.Equal(0, read.remaining());
        }

        /// <summary>
        /// Writes the base-info layout from one seed: a ushort level of seed+1, then six uints
        /// seed+2 to seed+7 in the order AssertBase reads them (fans, feel, beat, technique, shape,
        /// charm). With seed 40 that gives level 41, fans 42 and so on up to charm 47.
        /// </summary>
        private static void PutBase(NetWriteBuffer b, uint seed)
        {
            b.PutUShort((ushort)(seed + 1));
            for (uint i = 2; i <= 7; i++) b.PutUInt(seed + i);
        }

        private static void AssertBase(IdolBaseInfo info, uint seed)
        {
            Assert.Equal(seed + 1, info.idolLevel);
            Assert.Equal(new uint[] { seed + 2, seed + 3, seed + 4, seed + 5, seed + 6, seed + 7 },
                new uint[] { info.fans, info.feel, info.beat, info.technique, info.shape, info.charm });
        }

        /// <summary>
        /// An IdolApplyInfo derived from roleId, followed by the IdolMemberInfo leader flag when
        /// member is set.
        /// </summary>
        private static void PutApply(NetWriteBuffer b, uint roleId, bool member)
        {
            b.PutUInt(roleId);
            b.PutString("fan" + roleId);
            // Sex follows parity, so odd ids give 2 and even ids give 1. Base stats use seed
            // roleId*10, so id 21 yields level 211 and fans 212.
            b.PutByte((byte)(roleId % 2 + 1));
            PutBase(b, roleId * 10);
            // Odd ids are online. The two uints after the flag are offline time roleId+100 and ban
            // time roleId+200, so id 21 gets 121 and 221.
            b.PutBool(roleId % 2 == 1);
            b.PutUInt(roleId + 100);
            b.PutUInt(roleId + 200);
            // The leader flag is appended only for member records, and even ids lead, so id 22 is
            // written as leader and id 21 is not.
            if (member) b.PutBool(roleId % 2 == 0);
        }

        private static void AssertApply(IdolApplyInfo info, uint roleId)
        {
            Assert.Equal(roleId, info.roleId);
            Assert.Equal("fan" + roleId, info.name);
            Assert.Equal(roleId % 2 + 1, info.sex);
            AssertBase(info, roleId * 10);
            Assert.Equal(roleId % 2 == 1, info.isOnline);
            Assert.Equal(roleId + 100, info.offlineTime);
            Assert.Equal(roleId + 200, info.banTime);
            // Only an IdolMemberInfo carries isLeader, so the flag is checked only when the
            // decoded object is that type. Applicants written with member false are not checked
            // for it.
            if (info is IdolMemberInfo) Assert.Equal(roleId % 2 == 0, ((IdolMemberInfo)info).isLeader);
        }

        private static void PutGroup(NetWriteBuffer b, uint groupId)
        {
            // Group layout shared by list, search and champion replies: id, name "group"+id,
            // custom-logo true, applied false, then a ushort count of 2 and two member records
            // with ids groupId+1 and groupId+2. For group 1000 the members are 1001 (not leader)
            // and 1002 (leader).
            b.PutUInt(groupId);
            b.PutString("group" + groupId);
            b.PutBool(true);
            b.PutBool(false);
            b.PutUShort(2);
            PutApply(b, groupId + 1, true);
            PutApply(b, groupId + 2, true);
        }

        private static void AssertGroup(IdolGroupListInfo group, uint groupId)
        {
            // Mirrors PutGroup field by field, with the two members checked by their derived ids.
            Assert.Equal(groupId, group.groupId);
            Assert.Equal("group" + groupId, group.groupName);
            Assert.True(group.isCustomLogo);
            Assert.False(group.isApply);
            Assert.Equal(2, group.memberList.Count);
            AssertApply(group.memberList[0], groupId + 1);
            AssertApply(group.memberList[1], groupId + 2);
        }

        [Fact]
        public void PushesReachTheirHandlersUntilRemoved()
        {
            // Each push is registered through a lambda that forwards to Get's capture callback.
            // The reply here is a bare base-info block with seed 40.
            var baseInfo = Get<GameMsg_S2C_Idol_UpdateBaseInfo>(h => core.RegPushMsgIdolUpdateBaseInfo(h.Invoke),
                GameMsgType.MSG_S2C_Idol_UpdateBaseInfo, b => PutBase(b, 40));
            AssertBase(baseInfo.baseInfo, 40);

            // Role info is base info followed by ban time and group id, so 777 and 888 land in
            // those two fields after the seed-50 stats.
            var role = Get<GameMsg_S2C_Idol_SyncRoleInfo>(h => core.RegPushMsgIdolSyncRoleInfo(h.Invoke),
                GameMsgType.MSG_S2C_Idol_SyncRoleInfo, b => { PutBase(b, 50); b.PutUInt(777); b.PutUInt(888); });
            AssertBase(role.roleInfo, 50);
            Assert.Equal(777u, role.roleInfo.banTime);
            Assert.Equal(888u, role.roleInfo.groupId);

            var group = Get<GameMsg_S2C_Idol_SyncGroupInfo>(h => core.RegPushMsgIdolSyncGroupInfo(h.Invoke),
                GameMsgType.MSG_S2C_Idol_SyncGroupInfo, b =>
                {
                    // Synced group info is id, name and logo flag, then a count and, for each
                    // member, a dictionary key (501, 502) before the member record. memberDic is
                    // indexed by these keys, not by the role ids 21 and 22.
                    b.PutUInt(9001);
                    b.PutString("Stars");
                    b.PutBool(true);
                    b.PutUShort(2);
                    b.PutUInt(501); PutApply(b, 21, true);
                    b.PutUInt(502); PutApply(b, 22, true);
                });
            Assert.Equal(9001u, group.groupInfo.groupId);
            Assert.Equal("Stars", group.groupInfo.groupName);
            Assert.True(group.groupInfo.isCustomLogo);
            AssertApply(group.groupInfo.memberDic[501], 21);
            AssertApply(group.groupInfo.memberDic[502], 22);

            var update = Get<GameMsg_S2C_Idol_UpdateMemberInfo>(h => core.RegPushMsgIdolUpdateMemberInfo(h.Invoke),
                GameMsgType.MSG_S2C_Idol_UpdateMemberInfo, b => PutApply(b, 31, true));
            AssertApply(update.menberInfo, 31);
            var memberIn = Get<GameMsg_S2C_Idol_NotifyMemberIn>(h => core.RegPushMsgIdolNotifyMemberIn(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyMemberIn, b => PutApply(b, 32, true));
            AssertApply(memberIn.menberInfo, 32);
            var memberOut = Get<GameMsg_S2C_Idol_NotifyMemberOut>(h => core.RegPushMsgIdolNotifyMemberOut(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyMemberOut, UInts(33));
            Assert.Equal(33u, memberOut.roleId);
            // The notify-apply body carries the applied flag before an applicant record written
            // without the leader flag.
            var apply = Get<GameMsg_S2C_Idol_NotifyApply>(h => core.RegPushMsgIdolNotifyApply(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyApply, b => { b.PutBool(true); PutApply(b, 35, false); });
            Assert.True(apply.isApply);
            AssertApply(apply.info, 35);
            var invalid = Get<GameMsg_S2C_Idol_NotifyApplyInvalid>(h => core.RegPushMsgIdolNotifyApplyInvalid(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyApplyInvalid, UInts(9002));
            Assert.Equal(9002u, invalid.groupId);
            var leader = Get<GameMsg_S2C_Idol_NotifyChangeLeader>(h => core.RegPushMsgIdolNotifyChangeLeader(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyChangeLeader, UInts(36, 37));
            Assert.Equal(36u, leader.newLeaderId);
            Assert.Equal(37u, leader.oldLeaderId);
            // Dismiss has an empty body, so a non-null message is the only evidence that the
            // handler ran.
            Assert.NotNull(Get<GameMsg_S2C_Idol_NotifyDismiss>(h => core.RegPushMsgIdolNotifyDismiss(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyDismiss, b => { }));
            var rename = Get<GameMsg_S2C_Idol_NotifyRename>(h => core.RegPushMsgIdolNotifyRename(h.Invoke),
                GameMsgType.MSG_S2C_Idol_NotifyRename, b => b.PutString("Moons"));
            Assert.Equal("Moons", rename.newName);
            // This registration takes the capture callback itself rather than h.Invoke. The
            // finish-notice reply carries a single ushort notice id.
            var finish = Get<GameMsg_S2C_Idol_NotifyFinisNotice>(h => core.RegPushMsgFinishNotice(h),
                GameMsgType.MSG_S2C_NotifyFinishNotice, b => b.PutUShort(103));
            Assert.Equal(103, finish.m_nID);

            // Once removed, a push is dropped while a reply callback still works.
            int pushes = 0;
            // A counting handler is registered and then every idol registration is cleared before
            // the MemberOut push with id 34 arrives.
            core.RegPushMsgIdolNotifyMemberOut(m => pushes++);
            core.RemoveAllIdolRegisterMsg();
            // Reply gets a condition that is already true, because no handler is expected to fire
            // for this push.
            Reply(GameMsgType.MSG_S2C_Idol_NotifyMemberOut, UInts(34), () => true);
            Assert.NotNull(Get<GameMsg_S2C_Idol_DismissRes>(h => core.SendMsg_Idol_DismissGroup(new GameMsg_C2S_Idol_Dismiss(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_DismissRes, UInts(1)));
            Assert.Equal(0, pushes);
        }

        [Fact]
        public void GroupListAndSearchSendTheirFieldsAndDecodeGroups()
        {
            GameMsg_C2S_Idol_GetList list = new GameMsg_C2S_Idol_GetList();
            list.pageNum = 7;
            list.type = EIdolGroupSearchType.EIdolGroupSearchType_Full;
            list.isIncludeMine = true;
            var listRes = Get<GameMsg_S2C_Idol_GetListRes>(h => core.SendMsg_Idol_GetGroupList(list, h.Invoke),
                GameMsgType.MSG_S2C_Idol_GetListRes, b =>
                {
                    // List reply layout: ushort page 8, type byte 1, uint total 45, then a ushort
                    // count and that many group records.
                    b.PutUShort(8);
                    b.PutByte(1);
                    b.PutUInt(45);
                    b.PutUShort(2);
                    PutGroup(b, 1000);
                    PutGroup(b, 2000);
                });
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Idol_GetList));
            Assert.Equal(7, read.GetUShort());
            // The request is a ushort page, a type byte and an include-mine bool. Full is expected
            // on the wire as 2, while the reply's byte 1 is expected to decode as Idle.
            Assert.Equal(2, read.GetByte());
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());
            Assert.Equal(8, listRes.pageNum);
            Assert.Equal(EIdolGroupSearchType.EIdolGroupSearchType_Idle, listRes.type);
            Assert.Equal(45u, listRes.allCount);
            Assert.Equal(2, listRes.groupList.Count);
            AssertGroup(listRes.groupList[0], 1000);
            AssertGroup(listRes.groupList[1], 2000);

            GameMsg_C2S_Idol_SearchGroup search = new GameMsg_C2S_Idol_SearchGroup();
            search.groupId = 3000;
            var found = Get<GameMsg_S2C_Idol_SearchGroupRes>(h => core.SendMsg_Idol_SearchGroup(search, h.Invoke),
                GameMsgType.MSG_S2C_Idol_SearchGroupRes, b => { b.PutBool(true); PutGroup(b, 3000); });
            SentUInt(GameMsgType.MSG_C2S_Idol_SearchGroup, 3000);
            Assert.True(found.isFind);
            AssertGroup(found.groupListInfo, 3000);

            // Not found: the reply carries only the flag.
            var missing = Get<GameMsg_S2C_Idol_SearchGroupRes>(h => core.SendMsg_Idol_SearchGroup(search, h.Invoke),
                GameMsgType.MSG_S2C_Idol_SearchGroupRes, b => b.PutBool(false));
            SentUInt(GameMsgType.MSG_C2S_Idol_SearchGroup, 3000);
            Assert.False(missing.isFind);
            // When isFind is false no group record follows, and groupListInfo is expected to stay
            // null rather than hold an empty group.
            Assert.Null(missing.groupListInfo);
        }

        [Fact]
        public void ApplyAutoApplyAndCancelRoundTrip()
        {
            GameMsg_C2S_Idol_Apply apply = new GameMsg_C2S_Idol_Apply();
            apply.groupId = 1001;
            // Apply and cancel replies are a uint code followed by the group id echoed back. Each
            // request body is the group id alone.
            var applyRes = Get<GameMsg_S2C_Idol_ApplyRes>(h => core.SendMsg_Idol_Apply(apply, h.Invoke),
                GameMsgType.MSG_S2C_Idol_ApplyRes, UInts(4, 1001));
            SentUInt(GameMsgType.MSG_C2S_Idol_Apply, 1001);
            Assert.Equal(4u, applyRes.code);
            Assert.Equal(1001u, applyRes.groupId);

            // Auto-apply sends an empty body. Its reply is a code, then a ushort count and that
            // many group ids.
            var auto = Get<GameMsg_S2C_Idol_AutoApplyRes>(h => core.SendMsg_Idol_AutoApply(new GameMsg_C2S_Idol_AutoApply(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_AutoApplyRes, b => { b.PutUInt(5); b.PutUShort(2); b.PutUInt(11); b.PutUInt(12); });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_AutoApply).Body);
            Assert.Equal(5u, auto.code);
            Assert.Equal(new uint[] { 11, 12 }, auto.groupIdList);

            GameMsg_C2S_Idol_CancelApply cancel = new GameMsg_C2S_Idol_CancelApply();
            cancel.groupId = 1002;
            var cancelRes = Get<GameMsg_S2C_Idol_CancelApplyRes>(h => core.SendMsg_Idol_CancelApply(cancel, h.Invoke),
                GameMsgType.MSG_S2C_Idol_CancelApplyRes, UInts(6, 1002));
            SentUInt(GameMsgType.MSG_C2S_Idol_CancelApply, 1002);
            Assert.Equal(6u, cancelRes.code);
            Assert.Equal(1002u, cancelRes.groupId);
        }

        [Fact]
        public void GroupManagementRequestsAndRepliesRoundTrip()
        {
            GameMsg_C2S_Idol_Create create = new GameMsg_C2S_Idol_Create();
            create.groupName = "Stars";
            // Create sends the name as a single prefixed string and expects only a code back.
            Assert.Equal(7u, Get<GameMsg_S2C_Idol_CreateRes>(h => core.SendMsg_Idol_CreateGroup(create, h.Invoke),
                GameMsgType.MSG_S2C_Idol_CreateRes, UInts(7)).code);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Idol_Create));
            Assert.Equal("Stars", read.GetPerfixString());
            Assert.Equal(0, read.remaining());

            GameMsg_C2S_Idol_ChangedLogo logo = new GameMsg_C2S_Idol_ChangedLogo();
            logo.isCustom = true;
            // Changing the logo takes no callback, so only the request is checked: a single byte 1
            // for isCustom true.
            core.SendMsg_Idol_ChangeGroupLogo(logo);
            Assert.Equal(new byte[] { 1 }, Sent(GameMsgType.MSG_C2S_Idol_ChangedLogo).Body);

            GameMsg_C2S_Idol_Rename rename = new GameMsg_C2S_Idol_Rename();
            rename.newName = "Moons";
            var renameRes = Get<GameMsg_S2C_Idol_RenameRes>(h => core.SendMsg_Idol_GroupRename(rename, h.Invoke),
                GameMsgType.MSG_S2C_Idol_RenameRes, b => { b.PutUInt(8); b.PutString("Moons!"); });
            read = Read(Sent(GameMsgType.MSG_C2S_Idol_Rename));
            Assert.Equal("Moons", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Assert.Equal(8u, renameRes.code);
            Assert.Equal("Moons!", renameRes.newName);

            GameMsg_C2S_Idol_ChangeLeader leader = new GameMsg_C2S_Idol_ChangeLeader();
            leader.newLeaderId = 61;
            var leaderRes = Get<GameMsg_S2C_Idol_ChangeLeaderRes>(h => core.SendMsg_Idol_ChangeLeader(leader, h.Invoke),
                GameMsgType.MSG_S2C_Idol_ChangeLeaderRes, UInts(9, 61));
            SentUInt(GameMsgType.MSG_C2S_Idol_ChangeLeader, 61);
            Assert.Equal(9u, leaderRes.code);
            Assert.Equal(61u, leaderRes.newLeaderId);

            // Dismiss and quit send empty bodies and get only a code back.
            Assert.Equal(10u, Get<GameMsg_S2C_Idol_DismissRes>(h => core.SendMsg_Idol_DismissGroup(new GameMsg_C2S_Idol_Dismiss(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_DismissRes, UInts(10)).code);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_Dismiss).Body);

            GameMsg_C2S_Idol_KickMember kick = new GameMsg_C2S_Idol_KickMember();
            kick.roleId = 62;
            // Kick sends the role id, and the reply echoes it after the code.
            var kickRes = Get<GameMsg_S2C_Idol_KickMemberRes>(h => core.SendMsg_Idol_KickMember(kick, h.Invoke),
                GameMsgType.MSG_S2C_Idol_KickMemberRes, UInts(11, 62));
            SentUInt(GameMsgType.MSG_C2S_Idol_KickMember, 62);
            Assert.Equal(11u, kickRes.code);
            Assert.Equal(62u, kickRes.roleid);

            Assert.Equal(12u, Get<GameMsg_S2C_Idol_QuitRes>(h => core.SendMsg_Idol_QuitGroup(new GameMsg_C2S_Idol_Quit(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_QuitRes, UInts(12)).code);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_Quit).Body);
        }

        [Fact]
        public void ApplyListAndRepliesRoundTrip()
        {
            // The apply list is a ushort count followed by applicant records without leader flags.
            var list = Get<GameMsg_S2C_Idol_GetApplyListRes>(h => core.SendMsg_Idol_GetApplyList(new GameMsg_C2S_Idol_GetApplyList(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_GetApplyListRes, b => { b.PutUShort(2); PutApply(b, 41, false); PutApply(b, 42, false); });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_GetApplyList).Body);
            Assert.Equal(2, list.applyList.Count);
            AssertApply(list.applyList[0], 41);
            AssertApply(list.applyList[1], 42);

            GameMsg_C2S_Idol_ReplyApply reply = new GameMsg_C2S_Idol_ReplyApply();
            reply.isAllow = true;
            reply.roleId = 41;
            // The request writes the allow flag before the role id. The reply is a code then the
            // role id.
            var replyRes = Get<GameMsg_S2C_Idol_ReplyApplyRes>(h => core.SendMsg_Idol_ReplyApply(reply, h.Invoke),
                GameMsgType.MSG_S2C_Idol_ReplyApplyRes, UInts(13, 41));
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Idol_ReplyApply));
            Assert.True(read.GetBool());
            Assert.Equal(41u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            Assert.Equal(13u, replyRes.code);
            Assert.Equal(41u, replyRes.roleId);

            GameMsg_C2S_Idol_BatchReplyApply batch = new GameMsg_C2S_Idol_BatchReplyApply();
            batch.isAllow = true;
            // Batch reply sends only the allow flag as one byte. Its reply is a code followed by
            // the allow flag.
            var batchRes = Get<GameMsg_S2C_Idol_BatchReplyApplyRes>(h => core.SendMsg_Idol_ReplyBatchApply(batch, h),
                GameMsgType.MSG_S2C_Idol_BatchReplyApplyRes, b => { b.PutUInt(14); b.PutBool(true); });
            Assert.Equal(new byte[] { 1 }, Sent(GameMsgType.MSG_C2S_Idol_BatchReplyApply).Body);
            Assert.Equal(14u, batchRes.code);
            Assert.True(batchRes.m_bAllow);
        }

        [Fact]
        public void NoticeListRewardAndReceiveRoundTrip()
        {
            var list = Get<GameMsg_S2C_Idol_GetNoticeListRes>(h => core.SendMsg_Idol_GetNoticeList(new GameMsg_C2S_Idol_GetNoticeList(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_GetNoticeListRes, b =>
                {
                    // Notice list layout: a byte got-count, a ushort count, then for each notice a
                    // ushort id and a state byte. State 1 decodes as Finished and state 2 as
                    // InProcess.
                    b.PutByte(3);
                    b.PutUShort(2);
                    b.PutUShort(101); b.PutByte(1);
                    b.PutUShort(102); b.PutByte(2);
                });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_GetNoticeList).Body);
            Assert.Equal(3, list.m_nGotCount);
            Assert.Equal(2, list.noticeList.Count);
            Assert.Equal(101, list.noticeList[0].noticeId);
            Assert.Equal(EIdolNoticeState.EIdolNoticeState_Finished, list.noticeList[0].state);
            Assert.Equal(102, list.noticeList[1].noticeId);
            Assert.Equal(EIdolNoticeState.EIdolNoticeState_InProcess, list.noticeList[1].state);

            GameMsg_C2S_Idol_GetNoticeReward reward = new GameMsg_C2S_Idol_GetNoticeReward();
            reward.noticeId = 101;
            var rewardRes = Get<GameMsg_S2C_Idol_GetNoticeRewardRes>(h => core.SendMsg_Idol_GetNoticeReward(reward, h.Invoke),
                GameMsgType.MSG_S2C_Idol_GetNoticeRewardRes, b => { b.PutUShort(101); b.PutUInt(15); });
            // The notice id is a ushort, and the expected bytes {101, 0} show it is written low
            // byte first. The reply is the ushort id followed by a uint code.
            Assert.Equal(new byte[] { 101, 0 }, Sent(GameMsgType.MSG_C2S_Idol_GetNoticeReward).Body);
            Assert.Equal(101, rewardRes.noticeId);
            Assert.Equal(15u, rewardRes.code);

            // The receive request takes its notice id through the constructor and is encoded the
            // same way, so 102 becomes {102, 0}.
            Assert.Equal(16u, Get<GameMsg_S2C_Idol_ReceiveNoticeRes>(h => core.SendMsg_Idol_ReceiveNotice(new GameMsg_C2S_Idol_ReceiveNotice(102), h),
                GameMsgType.MSG_S2C_Idol_ReceiveNoticeRes, UInts(16)).m_nMsgCode);
            Assert.Equal(new byte[] { 102, 0 }, Sent(GameMsgType.MSG_C2S_Idol_ReceiveNotice).Body);
        }

        private static void PutMusic(NetWriteBuffer b, uint musicId)
        {
            // Battle music record: a uint id, then four bytes 1 to 4, which AssertMusic reads as
            // mode, level, stage and count.
            b.PutUInt(musicId);
            b.PutByte(1);
            b.PutByte(2);
            b.PutByte(3);
            b.PutByte(4);
        }

        private static void AssertMusic(IdolBattleMusic music, uint musicId)
        {
            Assert.Equal(musicId, music.musicId);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new byte[] { music.musicMode, music.musicLevel, music.stage, music.count });
        }

        [Fact]
        public void CompeteInfoJoinWeedOutAndPlayoffRoundTrip()
        {
            var info = Get<GameMsg_S2C_Idol_BattleInfoRes>(h => core.SendMsg_Idol_GetCompeteMessage(new GameMsg_C2S_Idol_BattleInfo(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_BattleInfoRes, b =>
                {
                    // Battle info layout: previous and current stage bytes, end time, joined flag,
                    // then a counted music list, a counted group list and a counted playoff list.
                    b.PutByte(3);
                    b.PutByte(4);
                    b.PutUInt(123456);
                    b.PutBool(true);
                    b.PutUShort(2);
                    PutMusic(b, 501);
                    PutMusic(b, 502);
                    b.PutUShort(2);
                    for (uint g = 1; g <= 2; g++)
                    {
                        // Each group starts with a byte key g+4 (5 and 6) that indexes
                        // groupRankDic. Then come id g*100, name, a logo flag true only for g 1,
                        // charm g*100+1, score g*100+2 and a counted map of music id to score.
                        b.PutByte((byte)(g + 4));
                        b.PutUInt(g * 100);
                        b.PutString("team" + g);
                        b.PutBool(g == 1);
                        b.PutUInt(g * 100 + 1);
                        b.PutUInt(g * 100 + 2);
                        b.PutUShort(2);
                        b.PutUInt(501); b.PutUInt(g * 10);
                        b.PutUInt(502); b.PutUInt(g * 20);
                    }
                    b.PutUShort(2);
                    // Playoff entries pair a group id with a stage byte and are read into an array
                    // in order.
                    b.PutUInt(100); b.PutByte(6);
                    b.PutUInt(200); b.PutByte(7);
                });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_BattleInfo).Body);
            Assert.Equal(3, info.preStage);
            Assert.Equal(4, info.currentStage);
            Assert.Equal(123456u, info.endTime);
            Assert.True(info.isJoin);
            Assert.Equal(2, info.musicList.Count);
            AssertMusic(info.musicList[1], 502);
            // Key 6 is the second group (g 2): id 200, charm 201, score 202, and music scores 20
            // for 501 and 40 for 502, from g*10 and g*20.
            IdolBattleGroupInfo rank = info.groupRankDic[6];
            Assert.Equal(200u, rank.groupId);
            Assert.Equal("team2", rank.groupName);
            Assert.False(rank.isCustomLogo);
            Assert.True(info.groupRankDic[5].isCustomLogo);
            Assert.Equal(201u, rank.totalCharm);
            Assert.Equal(202u, rank.totalScore);
            Assert.Equal(new Dictionary<uint, uint> { { 501, 20 }, { 502, 40 } }, rank.scoreDic);
            Assert.Equal(2, info.playoffGroupStage.Length);
            Assert.Equal(200u, info.playoffGroupStage[1].groupId);
            Assert.Equal(7, info.playoffGroupStage[1].stage);

            Assert.Equal(17u, Get<GameMsg_S2C_Idol_BattleJoinRes>(h => core.SendMsg_Idol_SignUpCompete(new GameMsg_C2S_Idol_BattleJoin(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_BattleJoinRes, UInts(17)).code);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_BattleJoin).Body);

            GameMsg_C2S_Idol_BattleWeedOut weedOut = new GameMsg_C2S_Idol_BattleWeedOut();
            weedOut.musicId = 503;
            // The weed-out request sends only the music id. The reply is a code followed by one
            // music record.
            var weedOutRes = Get<GameMsg_S2C_Idol_BattleWeedOutRes>(h => core.SendMsg_Idol_StartCompete(weedOut, h.Invoke),
                GameMsgType.MSG_S2C_Idol_BattleWeedOutRes, b => { b.PutUInt(18); PutMusic(b, 503); });
            SentUInt(GameMsgType.MSG_C2S_Idol_BattleWeedOut, 503);
            Assert.Equal(18u, weedOutRes.code);
            AssertMusic(weedOutRes.music, 503);

            Assert.Equal(19u, Get<GameMsg_S2C_Idol_BattleChampionRes>(h => core.SendMsg_Idol_StartPlayoff(new GameMsg_C2S_Idol_BattleChampion(), h.Invoke),
                GameMsgType.MSG_S2C_Idol_BattleChampionRes, UInts(19)).code);
            Assert.Empty(Sent(GameMsgType.MSG_S2C_Idol_BattleChampion).Body);
        }

        [Fact]
        public void SearchBattleGroupSendsIdsAndStageAndDecodesHistories()
        {
            GameMsg_C2S_Idol_SearchBattleGroup search = new GameMsg_C2S_Idol_SearchBattleGroup();
            // The request is a ushort count, each group id as a uint, then the stage as a byte.
            // EIdolBattleStage_Eight is expected on the wire as 5.
            search.battleGroupList = new List<uint> { 71, 72 };
            search.stage = EIdolBattleStage.EIdolBattleStage_Eight;
            var res = Get<GameMsg_S2C_Idol_SearchBattleGroupRes>(h => core.SendMsg_Idol_SearchBattleGroupMessage(search, h.Invoke),
                GameMsgType.MSG_S2C_Idol_SearchBattleGroupRes, b =>
                {
                    b.PutUShort(2);
                    for (uint g = 71; g <= 72; g++)
                    {
                        b.PutUInt(g);
                        // Names in this reply are written with the base class's PutUTF8 helper
                        // rather than PutString.
                        PutUTF8(b, "team" + g);
                        b.PutBool(g == 71);
                        b.PutUInt(g + 1000);
                        b.PutUInt(g + 2000);
                        b.PutUShort(2);
                        for (uint m = 1; m <= 2; m++)
                        {
                            // Each member record is role id g*10+m, name, sex byte m, then charm
                            // and score offset from the role id by 300 and 400.
                            b.PutUInt(g * 10 + m);
                            PutUTF8(b, "idol" + m);
                            b.PutByte((byte)m);
                            b.PutUInt(g * 10 + m + 300);
                            b.PutUInt(g * 10 + m + 400);
                        }
                    }
                    // The trailing stage byte 6 is expected to decode as EIdolBattleStage_Four.
                    b.PutByte(6);
                });
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_S2C_Idol_SearchBattleGroup));
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(71u, read.GetUInt());
            Assert.Equal(72u, read.GetUInt());
            Assert.Equal(5, read.GetByte());
            Assert.Equal(0, read.remaining());

            Assert.Equal(2, res.battleGroupList.Count);
            Assert.True(res.battleGroupList[0].isCustomLogo);
            IdolBattleHistory history = res.battleGroupList[1];
            Assert.Equal(72u, history.groupId);
            Assert.Equal("team72", history.groupName);
            Assert.False(history.isCustomLogo);
            Assert.Equal(1072u, history.totalCharm);
            Assert.Equal(2072u, history.totalScore);
            Assert.Equal(2, history.memberList.Count);
            // Member 2 of group 72 has role 722, charm 722+300 = 1022 and score 722+400 = 1122.
            IdolMemberHistory member = history.memberList[1];
            Assert.Equal(722u, member.roleId);
            Assert.Equal("idol2", member.name);
            Assert.Equal(2, member.sex);
            Assert.Equal(1022u, member.charm);
            Assert.Equal(1122u, member.score);
            Assert.Equal(EIdolBattleStage.EIdolBattleStage_Four, res.stage);
        }

        [Fact]
        public void ExchangeInfoRefreshAndItemRoundTrip()
        {
            var info = Get<GameMsg_S2C_Idol_GetExchangeInfoRes>(h => core.SendMsg_Idol_GetExchangeInfo(new GameMsg_C2S_Idol_GetExchangeInfo(), h),
                GameMsgType.MSG_S2C_Idol_GetExchangeInfoRes, b =>
                {
                    // Exchange info layout: a refresh-count byte, a ushort count, then for each
                    // item a uint id and a byte read as the exchanged flag (1 true, 0 false).
                    b.PutByte(3);
                    b.PutUShort(2);
                    b.PutUInt(201); b.PutByte(1);
                    b.PutUInt(202); b.PutByte(0);
                });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_GetExchangeInfo).Body);
            Assert.Equal(3, info.m_nRefreshCount);
            Assert.Equal(2, info.m_listExchangeItem.Count);
            Assert.Equal(201u, info.m_listExchangeItem[0].exchangeId);
            Assert.True(info.m_listExchangeItem[0].isExchanged);
            Assert.Equal(202u, info.m_listExchangeItem[1].exchangeId);
            Assert.False(info.m_listExchangeItem[1].isExchanged);

            var refresh = Get<GameMsg_S2C_Idol_ExchangeRefreshRes>(h => core.SendMsg_Idol_RefreshExchangeInfo(new GameMsg_C2S_Idol_ExchangeRefresh(), h),
                GameMsgType.MSG_S2C_Idol_ExchangeRefreshRes, b => { b.PutUInt(20); b.PutByte(2); b.PutUShort(2); b.PutUInt(203); b.PutUInt(204); });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_ExchangeRefresh).Body);
            Assert.Equal(20u, refresh.m_nMsgCode);
            Assert.Equal(2, refresh.m_nRefreshCount);
            Assert.Equal(2, refresh.m_listExchangeItem.Count);
            Assert.Equal(204u, refresh.m_listExchangeItem[1].exchangeId);

            Assert.Equal(21u, Get<GameMsg_S2C_Idol_ExchangeItemRes>(h => core.SendMsg_Idol_RefreshExchangeInfo(new GameMsg_C2S_Idol_ExchangeItem(201), h),
                GameMsgType.MSG_S2C_Idol_ExchangeItemRes, UInts(21)).m_nMsgCode);
            // The exchange request, built with item id 201 in its constructor, sends that id as
            // its only uint.
            SentUInt(GameMsgType.MSG_C2S_Idol_ExchangeItem, 201);
        }

        [Fact]
        public void ChampionInfoAndWorshipRoundTrip()
        {
            var info = Get<GameMsg_S2C_Idol_ChampionInfoRes>(h => core.SendMsg_Idol_ChampionInfo(new GameMsg_C2S_Idol_ChampionInfo(), h),
                GameMsgType.MSG_S2C_Idol_ChampionInfoRes, b =>
                {
                    // Champion info layout: a status byte, the worship id, one group record, then
                    // a counted map of uint keys to uint counts.
                    b.PutByte(2);
                    b.PutUInt(301);
                    PutGroup(b, 4000);
                    b.PutUShort(2);
                    b.PutUInt(1); b.PutUInt(10);
                    b.PutUInt(2); b.PutUInt(20);
                });
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Idol_ChampionInfo).Body);
            Assert.Equal(2, info.m_Status);
            Assert.Equal(301u, info.m_nWorshipID);
            AssertGroup(info.m_groupInfo, 4000);
            Assert.Equal(new Dictionary<uint, uint> { { 1, 10 }, { 2, 20 } }, info.m_dicWorshipCount);

            var worship = Get<GameMsg_S2C_Idol_WorshipRes>(h => core.SendMsg_Idol_WorshipChampion(new GameMsg_C2S_Idol_Worship(301), h),
                GameMsgType.MSG_S2C_Idol_WorshipRes, b =>
                {
                    b.PutUInt(22);
                    b.PutUInt(301);
                    b.PutUShort(2);
                    // Each reward is an item id, a uint count and a signed int. The first entry's
                    // -1 is written with PutInt, and only the second entry is asserted.
                    b.PutUInt(601); b.PutUInt(3); b.PutInt(-1);
                    b.PutUInt(602); b.PutUInt(4); b.PutInt(7);
                });
            SentUInt(GameMsgType.MSG_C2S_Idol_Worship, 301);
            Assert.Equal(22u, worship.m_nMsgCode);
            Assert.Equal(301u, worship.m_nWorshipID);
            Assert.Equal(2, worship.m_RewardLsit.Count);
            Assert.Equal(602u, worship.m_RewardLsit[1].m_nItemID);
            Assert.Equal(4u, worship.m_RewardLsit[1].m_nCount);
            Assert.Equal(7, worship.m_RewardLsit[1].m_nMatune);
        }
    }
}
