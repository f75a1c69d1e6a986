/*
 * Checks the client's dance-group messages against the exact byte layouts sent and received. Each
 * test calls a core send method with a callback and reads the request body back through Sent and
 * Read. It then feeds a server message through Reply, which takes a writer lambda and a condition
 * that turns true once the callback has stored the message, and asserts the decoded fields. Push
 * handlers are registered before their message is fed. The Put and Assert helpers come in pairs,
 * so shared structures (list entries, titles, members) are written and checked field by field in
 * wire order. The last test drives the DanceGroupInfo model from inside push callbacks.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Dance groups: list, search, apply, create, rename, announcement, titles, leader,
    /// dismiss, mail, members, applies, records, sign, lots, facilities, quit.
    /// </summary>
    public class DanceGroupTests : ClientTestBase
    {
        // Title ids as the server sends them.
        private const uint Leader = (uint)EDanceGroupDefaultTitleID.EDanceGroupDefaultTitleID_Leader;
        /// <summary>
        /// Both are uint constants, so they can be passed straight to PutMember and used in the
        /// uint arrays compared against member title ids after a title is removed or the leader
        /// changes.
        /// </summary>
        private const uint Member = (uint)EDanceGroupDefaultTitleID.EDanceGroupDefaultTitleID_Member;

        /// <summary>
        /// xUnit creates a new instance for each Fact, so every test connects its own client
        /// through ConnectClient instead of sharing one.
        /// </summary>
        public DanceGroupTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Writes one group list entry in wire order: uint id, name, leader name, byte leader sex,
        /// byte leader VIP level, bool custom photo, ushort group, tree and spring levels, ushort
        /// member count, bool can-apply, byte apply type, ushort apply level, then the
        /// announcement. Any layout change must be made here and in AssertListInfo together.
        /// </summary>
        private static void PutListInfo(NetWriteBuffer b, uint id, string name)
        {
            b.PutUInt(id); b.PutString(name);
            // The leader name is built by appending "-boss" to the group name, for example
            // "Alpha-boss". AssertListInfo rebuilds it the same way, so each entry's strings stay
            // distinct.
            b.PutString(name + "-boss"); b.PutByte(1); b.PutByte(6); b.PutBool(true);
            // Levels 12, 13 and 14 all differ, so a decoder that reads them in the wrong order
            // fails.
            b.PutUShort(12); b.PutUShort(13); b.PutUShort(14);
            b.PutUShort(25);
            b.PutBool(true); b.PutByte(2); b.PutUShort(30);
            b.PutString(name + "-anno");
        }

        /// <summary>
        /// Mirrors PutListInfo field by field. The fixed numbers here must match the constants
        /// written there, while id and name come from the caller.
        /// </summary>
        private static void AssertListInfo(DanceGroupListInfo info, uint id, string name)
        {
            Assert.Equal(id, info.m_nDanceGroupID);
            Assert.Equal(name, info.m_strName);
            Assert.Equal(name + "-boss", info.m_strLeaderName);
            Assert.Equal(1, info.m_nLeaderSex);
            Assert.Equal(6, info.m_nLeaderVIPLv);
            Assert.True(info.m_nIsCustomPhoto);
            Assert.Equal(12, info.m_nLevel);
            Assert.Equal(13, info.m_nTreeLv);
            Assert.Equal(14, info.m_nSpringLv);
            Assert.Equal(25, info.m_nMemberCount);
            Assert.True(info.m_bCanApply);
            Assert.Equal(2, info.m_nApplyType);
            Assert.Equal(30, info.m_nApplyLevel);
            Assert.Equal(name + "-anno", info.m_strAnnouncement);
        }

        /// <summary>
        /// Writes one title: uint id, byte level 3, byte icon 4, ushort count 5, uint rights 0x70,
        /// then the name. The same helper builds the expected AddTitle and UpdateTitle request
        /// bodies and the title pushes, so client requests and server messages share this layout.
        /// </summary>
        private static void PutTitle(NetWriteBuffer b, uint id, string name)
        {
            b.PutUInt(id); b.PutByte(3); b.PutByte(4); b.PutUShort(5); b.PutUInt(0x70); b.PutString(name);
        }

        /// <summary>
        /// Writes one member: uint role id, name, uint title id, byte title level, byte sex, ushort
        /// level, byte VIP level, ushort build, uint total build, bool online, uint offline time,
        /// uint in time, then city. Only role id, name and title id vary. AssertMember checks the
        /// rest against the fixed values here.
        /// </summary>
        private static void PutMember(NetWriteBuffer b, uint roleId, string name, uint titleId)
        {
            b.PutUInt(roleId); b.PutString(name); b.PutUInt(titleId); b.PutByte(2); b.PutByte(1);
            b.PutUShort(40); b.PutByte(5); b.PutUShort(600); b.PutUInt(70000); b.PutBool(true);
            // The offline and in times, 8000 and 9000, differ so that two swapped uint reads are
            // caught.
            b.PutUInt(8000); b.PutUInt(9000); b.PutString(name + "-city");
        }

        /// <summary>
        /// Reverses PutMember. For "Ann" the city must read back as "Ann-city".
        /// </summary>
        private static void AssertMember(DanceGroupMember m, uint roleId, string name, uint titleId)
        {
            Assert.Equal(roleId, m.m_nRoleId);
            Assert.Equal(name, m.m_strName);
            Assert.Equal(titleId, m.m_nTitleId);
            Assert.Equal(2, m.m_nTitleLv);
            Assert.Equal(1, m.m_nSex);
            Assert.Equal(40, m.m_nLevel);
            Assert.Equal(5, m.m_nVIPLevel);
            Assert.Equal(600, m.m_nBuild);
            Assert.Equal(70000u, m.m_nTotalBuild);
            Assert.True(m.m_bOnline);
            Assert.Equal(8000u, m.m_nOfflineTime);
            Assert.Equal(9000u, m.m_nInTime);
            Assert.Equal(name + "-city", m.m_strCity);
        }

        /// <summary>
        /// Checks a request whose body is nothing but the given uint values.
        /// </summary>
        private void SentUInts(GameMsgType type, params uint[] values)
        {
            NetReadBuffer read = Read(Sent(type));
            // Values are read in the order given, so SentUInts(type, 3501, 36) requires the role
            // id first and the title id second.
            foreach (uint value in values) Assert.Equal(value, read.GetUInt());
            // A zero remainder makes trailing bytes fail the check as well, not only wrong leading
            // values.
            Assert.Equal(0, read.remaining());
        }

        /// <summary>
        /// Feeds a server message whose whole body is one uint. Most responses use this for their
        /// message code, but the remove-title and apply-invalid pushes use the same shape to carry
        /// an id.
        /// </summary>
        private void ReplyCode(GameMsgType type, uint code, System.Func<bool> got)
        {
            Reply(type, b => b.PutUInt(code), got);
        }

        [Fact]
        public void ListSelfApplyListAndSearchAreRequestedAndDecoded()
        {
            GameMsg_S2C_DanceGroup_GetListRes list = null;
            // The reads below fix the request layout: the page goes out as a ushort and the count
            // as a single byte.
            core.SendMsgGetDanceGroupList(new GameMsg_C2S_DanceGroup_GetList { m_nPage = 3, m_nCount = 20 }, m => list = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_GetList));
            Assert.Equal(3, read.GetUShort());
            Assert.Equal(20, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_DanceGroup_GetListRes, b =>
            {
                // The reply header is ushort page 3, byte apply count 4, uint total 77, then
                // ushort entry count 2. The total of 77 is independent of how many entries
                // actually follow.
                b.PutUShort(3); b.PutByte(4); b.PutUInt(77); b.PutUShort(2);
                // Two entries are written and both are asserted, which shows the decoder advances
                // past each entry's full length.
                PutListInfo(b, 501, "Alpha"); PutListInfo(b, 502, "Beta");
            }, () => list != null);
            Assert.Equal(3, list.m_nPage);
            Assert.Equal(4, list.m_nApplyCount);
            Assert.Equal(77u, list.m_nTotalCount);
            Assert.Equal(2, list.m_listInfo.Count);
            AssertListInfo(list.m_listInfo[0], 501, "Alpha");
            AssertListInfo(list.m_listInfo[1], 502, "Beta");

            GameMsg_S2C_DanceGroup_GetSelfApplyListRes self = null;
            core.SendMsgGetSelfApplyList(new GameMsg_C2S_DanceGroup_GetSelfApplyList(), m => self = m);
            // This request has no body at all. Its reply is just a ushort count followed by list
            // entries, without the page header used by GetList.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_GetSelfApplyList).Body);
            Reply(GameMsgType.MSG_S2C_DanceGroup_GetSelfApplyListRes, b =>
            {
                b.PutUShort(2); PutListInfo(b, 601, "Gamma"); PutListInfo(b, 602, "Delta");
            }, () => self != null);
            Assert.Equal(2, self.m_listInfo.Count);
            // Checking only the second entry is enough to show the first was consumed with its
            // full length.
            AssertListInfo(self.m_listInfo[1], 602, "Delta");

            GameMsg_S2C_DanceGroup_SearchGroupRes found = null;
            core.SendMsgSearchGroup(new GameMsg_C2S_DanceGroup_SearchGroup { m_nDanceGroupID = 701 }, m => found = m);
            // The searched group id is the whole request body.
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_SearchGroup, 701);
            Reply(GameMsgType.MSG_S2C_DanceGroup_SearchGroupRes, b =>
            {
                // In the found case, the bool flag is followed by uint rank 9 and then one full
                // list entry.
                b.PutBool(true); b.PutUInt(9); PutListInfo(b, 701, "Eps");
            }, () => found != null);
            Assert.True(found.m_bFound);
            Assert.Equal(9u, found.m_nRank);
            AssertListInfo(found.m_info, 701, "Eps");

            // Not found: the body ends after the flag.
            GameMsg_S2C_DanceGroup_SearchGroupRes missing = null;
            core.SendMsgSearchGroup(new GameMsg_C2S_DanceGroup_SearchGroup { m_nDanceGroupID = 702 }, m => missing = m);
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_SearchGroup, 702);
            Reply(GameMsgType.MSG_S2C_DanceGroup_SearchGroupRes, b => b.PutBool(false), () => missing != null);
            Assert.False(missing.m_bFound);
            // The rank keeps its zero default because nothing follows the false flag.
            Assert.Equal(0u, missing.m_nRank);
        }

        [Fact]
        public void ApplyCancelCreateAndPhotoAreSentAndAnswered()
        {
            GameMsg_S2C_DanceGroup_ApplyRes apply = null;
            core.SendMsgDanceGroupApply(new GameMsg_C2S_DanceGroup_Apply { m_nDanceGroupID = 801 }, m => apply = m);
            // Apply and CancelApply each send only the group id and get back only a message code.
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_Apply, 801);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_ApplyRes, 11, () => apply != null);
            Assert.Equal(11u, apply.m_nMsgCode);

            GameMsg_S2C_DanceGroup_CancelApplyRes cancel = null;
            core.SendMsgDanceGroup_CancelApply(new GameMsg_C2S_DanceGroup_CancelApply { m_nDanceGroupID = 802 }, m => cancel = m);
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_CancelApply, 802);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_CancelApplyRes, 12, () => cancel != null);
            Assert.Equal(12u, cancel.m_nMsgCode);

            GameMsg_S2C_DanceGroup_CreateRes create = null;
            // The name mixes non-ASCII and ASCII characters, so the string round trip is checked
            // beyond plain ASCII.
            core.SendMsgDanceGroupCreate(new GameMsg_C2S_DanceGroup_Create { m_strName = "舞团Zeta" }, m => create = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_Create));
            // The request string is read back with GetPerfixString, and nothing may follow it.
            Assert.Equal("舞团Zeta", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_CreateRes, 13, () => create != null);
            Assert.Equal(13u, create.m_nMsgCode);

            // No callback is passed because this send takes no response. The body is a single
            // byte, 1 for true.
            core.SendMsgDanceGroupChangedPhoto(new GameMsg_C2S_DanceGroup_ChangedPhoto { isCustomDef = true });
            Assert.Equal(new byte[] { 1 }, Sent(GameMsgType.MSG_C2S_DanceGroup_ChangedPhoto).Body);
        }

        [Fact]
        public void RenameAndAnnouncementAreSentAnsweredAndPushed()
        {
            GameMsg_S2C_DanceGroup_RenameRes rename = null;
            GameMsg_S2C_DanceGroup_NotifyRename renamed = null;
            // The push handler is registered before the request, so it is in place when
            // NotifyRename is fed after the response.
            core.PushMsgDanceGroupRenameHandle(m => renamed = m);
            core.SendMsgDanceGroupRename(new GameMsg_C2S_DanceGroup_Rename { m_strNewName = "Nova" }, m => rename = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_Rename));
            Assert.Equal("Nova", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_RenameRes, 21, () => rename != null);
            Assert.Equal(21u, rename.m_nMsgCode);
            // The rename push body is only the new name string.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyRename, b => b.PutString("Nova"), () => renamed != null);
            Assert.Equal("Nova", renamed.m_strNewName);

            GameMsg_S2C_DanceGroup_UpdateAnnouncementRes anno = null;
            GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement annoPush = null;
            core.PushMsgDanceGroupUpdateAnnouncementHandle(m => annoPush = m);
            core.SendMsgUpdateAnnouncement(new GameMsg_C2S_DanceGroup_UpdateAnnouncement { m_strAnnouncement = "Practice at 8" }, m => anno = m);
            read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_UpdateAnnouncement));
            Assert.Equal("Practice at 8", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_UpdateAnnouncementRes, 22, () => anno != null);
            Assert.Equal(22u, anno.m_nMsgCode);
            // The push carries different text ("Practice at 9") from the request, which shows the
            // asserted value comes from the push and not from the sent message.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateAnnouncement, b => b.PutString("Practice at 9"), () => annoPush != null);
            Assert.Equal("Practice at 9", annoPush.m_strAnnouncement);
        }

        [Fact]
        public void TitlesAreAddedUpdatedRemovedAndAssigned()
        {
            // One title object is reused for the add and update requests, so both must produce the
            // same bytes.
            DanceGroupTitle title = new DanceGroupTitle { m_nID = 31, m_nLevel = 3, m_nIcon = 4, m_nCount = 5, m_nRight = 0x70, m_strName = "Star" };
            GameMsg_S2C_DanceGroup_AddTitleRes add = null;
            core.SendMsgDanceGroupAddTitle(new GameMsg_C2S_DanceGroup_AddTitle { m_title = title }, m => add = m);
            NetWriteBuffer expected = new NetWriteBuffer();
            PutTitle(expected, 31, "Star");
            // The whole byte arrays are compared instead of reading fields, which also catches
            // extra or missing bytes.
            Assert.Equal(expected.ToArray(), Sent(GameMsgType.MSG_C2S_DanceGroup_AddTitle).Body);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_AddTitleRes, 31, () => add != null);
            Assert.Equal(31u, add.m_nMsgCode);

            GameMsg_S2C_DanceGroup_UpdateTitleRes update = null;
            GameMsg_S2C_DanceGroup_NotifyUpdateTitle updated = null;
            core.PushMsgDanceGroupUpdateTitleHandle(m => updated = m);
            core.SendMsgDanceGroupUpdateTitle(new GameMsg_C2S_DanceGroup_UpdateTitle { m_title = title }, m => update = m);
            Assert.Equal(expected.ToArray(), Sent(GameMsgType.MSG_C2S_DanceGroup_UpdateTitle).Body);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_UpdateTitleRes, 32, () => update != null);
            Assert.Equal(32u, update.m_nMsgCode);
            // The update push is exactly one title in PutTitle layout, decoded into m_title.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateTitle, b => PutTitle(b, 31, "Star"), () => updated != null);
            Assert.Equal(31u, updated.m_title.m_nID);
            Assert.Equal(3, updated.m_title.m_nLevel);
            Assert.Equal(4, updated.m_title.m_nIcon);
            Assert.Equal(5, updated.m_title.m_nCount);
            Assert.Equal(0x70u, updated.m_title.m_nRight);
            Assert.Equal("Star", updated.m_title.m_strName);

            GameMsg_S2C_DanceGroup_RemoveTitleRes remove = null;
            GameMsg_S2C_DanceGroup_NotifyRemoveTitle removed = null;
            core.PushMsgDanceGroupRemoveTitleHandle(m => removed = m);
            core.SendMsgDanceGroupRemoveTitle(new GameMsg_C2S_DanceGroup_RemoveTitle { m_nTitleID = 33 }, m => remove = m);
            // Removal sends just the title id.
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_RemoveTitle, 33);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_RemoveTitleRes, 34, () => remove != null);
            Assert.Equal(34u, remove.m_nMsgCode);
            // The remove push body is one uint, the removed title id 33, so ReplyCode is reused
            // with an id instead of a code.
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_NotifyRemoveTitle, 33, () => removed != null);
            Assert.Equal(33u, removed.m_nTitleID);

            GameMsg_S2C_DanceGroup_AssignTitleRes assign = null;
            GameMsg_S2C_DanceGroup_NotifyAssignTitle assigned = null;
            core.PushMsgDanceGroupAssignTitleHandle(m => assigned = m);
            core.SendMsgDanceGroupAssignTitle(new GameMsg_C2S_DanceGroup_AssignTitle { m_nRoleId = 3501, m_nTitleId = 36 }, m => assign = m);
            // Assign sends the role id, then the title id.
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_AssignTitle, 3501, 36);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_AssignTitleRes, 37, () => assign != null);
            Assert.Equal(37u, assign.m_nMsgCode);
            // The assign push adds a byte title level, 8, after the role id and title id.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyAssignTitle, b => { b.PutUInt(3501); b.PutUInt(36); b.PutByte(8); }, () => assigned != null);
            Assert.Equal(3501u, assigned.m_nRoleID);
            Assert.Equal(36u, assigned.m_nTitleID);
            Assert.Equal(8, assigned.m_nTitleLevel);
        }

        [Fact]
        public void LeaderChangeDismissAndMailAreSentAnsweredAndPushed()
        {
            GameMsg_S2C_DanceGroup_ChangeLeaderRes change = null;
            GameMsg_S2C_DanceGroup_NotifyChangeLeader changed = null;
            core.PushMsgDanceGroupChangeLeaderHandle(m => changed = m);
            core.SendMsgDanceGroupChangeLeader(new GameMsg_C2S_DanceGroup_ChangeLeader { m_nNewLeader = 4101 }, m => change = m);
            // The change-leader request body is only the new leader's role id.
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_ChangeLeader, 4101);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_ChangeLeaderRes, 41, () => change != null);
            Assert.Equal(41u, change.m_nMsgCode);
            // The push puts the new leader, 4101, before the old one, 4100.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyChangeLeader, b => { b.PutUInt(4101); b.PutUInt(4100); }, () => changed != null);
            Assert.Equal(4101u, changed.m_nNewLeader);
            Assert.Equal(4100u, changed.m_nOldLeader);

            GameMsg_S2C_DanceGroup_DismissRes dismiss = null;
            GameMsg_S2C_DanceGroup_NotifyDismiss dismissed = null;
            core.PushMsgDanceGroupDismissHandle(m => dismissed = m);
            core.SendMsgDanceGroupDismiss(new GameMsg_C2S_DanceGroup_Dismiss(), m => dismiss = m);
            // Dismiss sends an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_Dismiss).Body);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_DismissRes, 42, () => dismiss != null);
            Assert.Equal(42u, dismiss.m_nMsgCode);
            // The dismiss push also has an empty body, so only the callback firing is checked.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyDismiss, b => { }, () => dismissed != null);

            GameMsg_S2C_DanceGroup_SendMailRes mail = null;
            // Mail layout: title, content, a ushort count of title ids, then one uint per id. Two
            // ids here give a count of 2 followed by 43 and 44.
            GameMsg_C2S_DanceGroup_SendMail send = new GameMsg_C2S_DanceGroup_SendMail { m_strMailTitle = "Meet", m_strMailContent = "Tonight" };
            send.m_listTitleID.Add(43);
            send.m_listTitleID.Add(44);
            core.SendMsgDanceGroupSendMail(send, m => mail = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_SendMail));
            Assert.Equal("Meet", read.GetPerfixString());
            Assert.Equal("Tonight", read.GetPerfixString());
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(43u, read.GetUInt());
            Assert.Equal(44u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_SendMailRes, 45, () => mail != null);
            Assert.Equal(45u, mail.m_nMsgCode);
        }

        [Fact]
        public void MemberRequestsAndPushesReachTheirCallbacks()
        {
            GameMsg_S2C_DanceGroup_SyncInfo sync = null;
            // SyncInfo arrives only as a push, so registering the handler and feeding the message
            // is enough.
            core.PushDanceGroup_SyncInfoHandle(m => sync = m);
            Reply(GameMsgType.MSG_S2C_DanceGroup_SyncInfo, b =>
            {
                // Base info order: uint id, name, bool custom photo, ushort level, uint build,
                // ushort tree level, uint tree exp, ushort spring level, uint spring exp, then the
                // announcement.
                b.PutUInt(901); b.PutString("Omega"); b.PutBool(true); b.PutUShort(7); b.PutUInt(50000);
                b.PutUShort(8); b.PutUInt(60000); b.PutUShort(9); b.PutUInt(61000); b.PutString("Welcome");
                // Next come a ushort count with titles and a ushort count with members. The first
                // member holds the Leader id; the second holds title 52 from the title list.
                b.PutUShort(2); PutTitle(b, 51, "Ace"); PutTitle(b, 52, "Bee");
                b.PutUShort(2); PutMember(b, 5001, "Ann", Leader); PutMember(b, 5002, "Bob", 52);
            }, () => sync != null);
            // Base fields are reached through BaseInfo, while titles and members sit directly on
            // m_info.
            DanceGroupBaseInfo baseInfo = sync.m_info.BaseInfo;
            Assert.Equal(901u, baseInfo.m_nID);
            Assert.Equal("Omega", baseInfo.m_strName);
            Assert.True(baseInfo.m_nIsCustomPhoto);
            Assert.Equal(7, baseInfo.m_nLevel);
            Assert.Equal(50000u, baseInfo.m_nBuild);
            Assert.Equal(8, baseInfo.m_nTreeLv);
            Assert.Equal(60000u, baseInfo.m_nTreeExp);
            Assert.Equal(9, baseInfo.m_nSpringLv);
            Assert.Equal(61000u, baseInfo.m_nSpringExp);
            Assert.Equal("Welcome", baseInfo.m_strAnno);
            // ConvertAll maps titles to their ids, so count and order are checked in a single
            // assertion.
            Assert.Equal(new uint[] { 51, 52 }, sync.m_info.m_ListTitle.ConvertAll(t => t.m_nID));
            Assert.Equal("Bee", sync.m_info.m_ListTitle[1].m_strName);
            Assert.Equal(2, sync.m_info.m_ListMember.Count);
            AssertMember(sync.m_info.m_ListMember[0], 5001, "Ann", Leader);
            AssertMember(sync.m_info.m_ListMember[1], 5002, "Bob", 52);

            GameMsg_S2C_DanceGroup_SyncFacility facility = null;
            core.PushMsgDanceGroup_SyncFacilityHandle(m => facility = m);
            // Facility sync layout: byte build count, bool can-sign, byte tree grow count, byte
            // spring clean count.
            Reply(GameMsgType.MSG_S2C_DanceGroup_SyncFacility, b => { b.PutByte(3); b.PutBool(true); b.PutByte(4); b.PutByte(5); }, () => facility != null);
            Assert.Equal(3, facility.m_nBuildCount);
            Assert.True(facility.m_bCanSign);
            Assert.Equal(4, facility.m_nTreeGrowCount);
            Assert.Equal(5, facility.m_nSpringCleanCount);

            GameMsg_S2C_DanceGroup_KickMemberRes kick = null;
            GameMsg_S2C_DanceGroup_NotifyMemberOut memberOut = null;
            // The member-out push carries the removed role id and then the kicker's role id.
            core.PushMsgDanceGroupemberOutHandle(m => memberOut = m);
            core.SendMsgDanceGroupKickMember(new GameMsg_C2S_DanceGroup_KickMember { m_nKickedRoleID = 5002 }, m => kick = m);
            SentUInts(GameMsgType.MSG_C2S_DanceGroup_KickMember, 5002);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_KickMemberRes, 53, () => kick != null);
            Assert.Equal(53u, kick.m_nMsgCode);
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberOut, b => { b.PutUInt(5002); b.PutUInt(5001); }, () => memberOut != null);
            Assert.Equal(5002u, memberOut.m_nRoleID);
            Assert.Equal(5001u, memberOut.m_nKickerRoleID);

            GameMsg_S2C_DanceGroup_NotifyMemberIn memberIn = null;
            core.PushMsgDanceGroupeMemberInHandle(m => memberIn = m);
            // The member-in push body is exactly one member in PutMember layout.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberIn, b => PutMember(b, 5003, "Cid", Member), () => memberIn != null);
            AssertMember(memberIn.m_member, 5003, "Cid", Member);

            GameMsg_S2C_DanceGroup_UpdateMemberInfo info = null;
            core.PushMsgDanceGroupeUpdateMemberInfoHandle(m => info = m);
            Reply(GameMsgType.MSG_S2C_DanceGroup_UpdateMemberInfo, b =>
            {
                // UpdateMemberInfo has its own shorter layout: uint role id, name, ushort level,
                // byte VIP level, bool online, uint offline time, city. It has no title, sex or
                // build fields.
                b.PutUInt(5003); b.PutString("Cid2"); b.PutUShort(41); b.PutByte(6); b.PutBool(true); b.PutUInt(8100); b.PutString("Town");
            }, () => info != null);
            Assert.Equal(5003u, info.m_nRoleID);
            Assert.Equal("Cid2", info.m_strName);
            Assert.Equal(41, info.m_nLevel);
            Assert.Equal(6, info.m_nVIPLevel);
            Assert.True(info.m_bOnline);
            Assert.Equal(8100u, info.m_nOfflineTime);
            Assert.Equal("Town", info.m_strCity);

            GameMsg_S2C_DanceGroup_NotifyResetContribute reset = null;
            // This handler receives NotifyResetContribute, whose body is empty, so only the
            // callback firing is checked.
            core.PushMsgDanceGroupMemberBuildHandle(m => reset = m);
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyResetContribute, b => { }, () => reset != null);
        }

        [Fact]
        public void AppliesAndApplySettingsAreSentAnsweredAndPushed()
        {
            GameMsg_S2C_DanceGroup_GetApplyListRes list = null;
            core.SendMsgDanceGroupGetApplyList(new GameMsg_C2S_DanceGroup_GetApplyList(), m => list = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_GetApplyList).Body);
            Reply(GameMsgType.MSG_S2C_DanceGroup_GetApplyListRes, b =>
            {
                b.PutUShort(2);
                // Each apply entry is uint role id, name, byte sex, ushort level, byte VIP level,
                // uint time, city, then bool online.
                b.PutUInt(6101); b.PutString("Dee"); b.PutByte(1); b.PutUShort(33); b.PutByte(4); b.PutUInt(123456); b.PutString("Port"); b.PutBool(false);
                b.PutUInt(6102); b.PutString("Eve"); b.PutByte(0); b.PutUShort(34); b.PutByte(3); b.PutUInt(123457); b.PutString("Bay"); b.PutBool(true);
            }, () => list != null);
            Assert.Equal(2, list.m_listInfo.Count);
            DanceGroupApply first = list.m_listInfo[0].danceGroupApply;
            Assert.Equal(6101u, first.m_nRoleID);
            Assert.Equal("Dee", first.m_strName);
            Assert.Equal(1, first.m_nSex);
            Assert.Equal(33, first.m_nLevel);
            Assert.Equal(4, first.m_nVIPLevel);
            Assert.Equal(123456u, first.m_nTime);
            Assert.Equal("Port", first.m_strCity);
            // The online flag is decoded onto the list entry itself, while the other fields land
            // in its danceGroupApply.
            Assert.False(list.m_listInfo[0].m_bOnline);
            Assert.Equal("Eve", list.m_listInfo[1].danceGroupApply.m_strName);
            Assert.Equal("Bay", list.m_listInfo[1].danceGroupApply.m_strCity);
            Assert.True(list.m_listInfo[1].m_bOnline);

            GameMsg_S2C_DanceGroup_ReplyApplyRes reply = null;
            // The request is bool allow, then the uint role id.
            core.SendMsgDanceGroupReplyApply(new GameMsg_C2S_DanceGroup_ReplyApply { m_bAllow = true, m_nRoleID = 6101 }, m => reply = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_ReplyApply));
            Assert.True(read.GetBool());
            Assert.Equal(6101u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // The response is the code, then the role id removed from the apply list.
            Reply(GameMsgType.MSG_S2C_DanceGroup_ReplyApplyRes, b => { b.PutUInt(61); b.PutUInt(6101); }, () => reply != null);
            Assert.Equal(61u, reply.m_nMsgCode);
            Assert.Equal(6101u, reply.m_nRemoveRoleId);

            GameMsg_S2C_DanceGroup_BatchReplyApplyRes batch = null;
            core.SendMsgDanceGroupBatchReplyApply(new GameMsg_C2S_DanceGroup_BatchReplyApply { m_bAllow = true }, m => batch = m);
            // Batch reply sends only the allow flag as one byte, with no role ids.
            Assert.Equal(new byte[] { 1 }, Sent(GameMsgType.MSG_C2S_DanceGroup_BatchReplyApply).Body);
            Reply(GameMsgType.MSG_S2C_DanceGroup_BatchReplyApplyRes, b =>
            {
                // The response is the code, the allow flag, a ushort count of 2, then role ids
                // 6102 and 6103.
                b.PutUInt(62); b.PutBool(true); b.PutUShort(2); b.PutUInt(6102); b.PutUInt(6103);
            }, () => batch != null);
            Assert.Equal(62u, batch.m_nMsgCode);
            Assert.True(batch.m_bAllow);
            Assert.Equal(new uint[] { 6102, 6103 }, batch.m_listRemoveRole);

            GameMsg_S2C_DanceGroup_NotifyApplyInvalid invalid = null;
            core.PushMsgDanceGroupeApplyNotAllowHandle(m => invalid = m);
            // The push body is a single uint group id, 901, carried through the same one-uint
            // shape as a code.
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_NotifyApplyInvalid, 901, () => invalid != null);
            Assert.Equal(901u, invalid.m_nDanceGroupID);

            GameMsg_S2C_DanceGroup_GetApplySettingRes setting = null;
            core.SendMsgGetApplySetting(new GameMsg_C2S_DanceGroup_GetApplySetting(), m => setting = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_GetApplySetting).Body);
            // The reply is code 63, byte apply type 2, ushort apply level 35. This is the same
            // byte-then-ushort order the update request uses below.
            Reply(GameMsgType.MSG_S2C_DanceGroup_GetApplySettingRes, b => { b.PutUInt(63); b.PutByte(2); b.PutUShort(35); }, () => setting != null);
            Assert.Equal(63u, setting.m_nMsgCode);
            Assert.Equal(2, setting.m_nApplyType);
            Assert.Equal(35, setting.m_nApplyLevel);

            GameMsg_S2C_DanceGroup_UpdateApplySettingRes updated = null;
            // Type 3 goes out as a byte and level 36 as a ushort, with no code or other fields.
            core.SendMsgDanceGroupUpdateApplySetting(new GameMsg_C2S_DanceGroup_UpdateApplySetting { m_nApplyType = 3, m_nApplyLevel = 36 }, m => updated = m);
            read = Read(Sent(GameMsgType.MSG_C2S_DanceGroup_UpdateApplySetting));
            Assert.Equal(3, read.GetByte());
            Assert.Equal(36, read.GetUShort());
            Assert.Equal(0, read.remaining());
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_UpdateApplySettingRes, 64, () => updated != null);
            Assert.Equal(64u, updated.m_nMsgCode);
        }

        [Fact]
        public void RecordsSignLotsFacilitiesAndQuitAreSentAndAnswered()
        {
            GameMsg_S2C_DanceGroup_GetRecordListRes records = null;
            core.SendMsgDanceGroupGetRecordList(new GameMsg_C2S_DanceGroup_GetRecordList(), m => records = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_GetRecordList).Body);
            Reply(GameMsgType.MSG_S2C_DanceGroup_GetRecordListRes, b =>
            {
                // Record layout: ushort count, then a uint time and a string content for each
                // record.
                b.PutUShort(2); b.PutUInt(7001); b.PutString("joined"); b.PutUInt(7002); b.PutString("left");
            }, () => records != null);
            Assert.Equal(2, records.m_listRecord.Count);
            Assert.Equal(7001u, records.m_listRecord[0].m_nTime);
            Assert.Equal("joined", records.m_listRecord[0].m_strContent);
            Assert.Equal(7002u, records.m_listRecord[1].m_nTime);
            Assert.Equal("left", records.m_listRecord[1].m_strContent);

            GameMsg_S2C_DanceGroup_SignRes sign = null;
            // Sign sends an empty body and gets back only a code.
            core.SengMsgDanceGroupSign(new GameMsg_C2S_DanceGroup_Sign(), m => sign = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_Sign).Body);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_SignRes, 71, () => sign != null);
            Assert.Equal(71u, sign.m_nMsgCode);

            GameMsg_S2C_DanceGroup_DrawLotsRes lots = null;
            core.SendMsgDanceGroupDrawLots(new GameMsg_C2S_DanceGroup_DrawLots { m_nCount = 10 }, m => lots = m);
            // A count of 10 goes out as a single byte.
            Assert.Equal(new byte[] { 10 }, Sent(GameMsgType.MSG_C2S_DanceGroup_DrawLots).Body);
            Reply(GameMsgType.MSG_S2C_DanceGroup_DrawLotsRes, b =>
            {
                // The item count is written with PutShort, a signed short, unlike the ushort
                // counts in the other messages.
                b.PutUInt(72); b.PutShort(2);
                // Each item is uint item id, uint count, then a signed int. Using -1 and 86400
                // checks that a negative value and a large value both survive the signed read.
                b.PutUInt(7201); b.PutUInt(3); b.PutInt(-1);
                b.PutUInt(7202); b.PutUInt(4); b.PutInt(86400);
            }, () => lots != null);
            Assert.Equal(72u, lots.m_nMsgCode);
            Assert.Equal(2, lots.m_listItems.Count);
            Assert.Equal(7201u, lots.m_listItems[0].m_nItemID);
            Assert.Equal(3u, lots.m_listItems[0].m_nCount);
            Assert.Equal(-1, lots.m_listItems[0].m_nMatune);
            Assert.Equal(7202u, lots.m_listItems[1].m_nItemID);
            Assert.Equal(86400, lots.m_listItems[1].m_nMatune);

            GameMsg_S2C_DanceGroup_UpdateFacilityRes facility = null;
            GameMsg_S2C_DanceGroup_NotifyUpdateFacility facilityPush = null;
            core.PushMsgDanceGroupUpdateFacilityHandle(m => facilityPush = m);
            core.SendMsgUpdateFacility(new GameMsg_C2S_DanceGroup_UpdateFacility { m_nFacilityType = 2, m_nLevel = 9 }, m => facility = m);
            // The request is two bytes: facility type 2, then level 9.
            Assert.Equal(new byte[] { 2, 9 }, Sent(GameMsgType.MSG_C2S_DanceGroup_UpdateFacility).Body);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_UpdateFacilityRes, 73, () => facility != null);
            Assert.Equal(73u, facility.m_nMsgCode);
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateFacility, b =>
            {
                // Push layout: byte facility type, ushort level, uint exp, uint role id, ushort
                // build, uint total build.
                b.PutByte(2); b.PutUShort(10); b.PutUInt(7400); b.PutUInt(5001); b.PutUShort(750); b.PutUInt(76000);
            }, () => facilityPush != null);
            Assert.Equal(2, facilityPush.m_nFacilityType);
            Assert.Equal(10, facilityPush.m_nLevel);
            Assert.Equal(7400u, facilityPush.m_nExp);
            Assert.Equal(5001u, facilityPush.m_nRoleID);
            Assert.Equal(750, facilityPush.m_nBuild);
            Assert.Equal(76000u, facilityPush.m_nTotalBuild);

            GameMsg_S2C_DanceGroup_QuitRes quit = null;
            core.SendMsgQuitDanceGroup(new GameMsg_C2S_DanceGroup_Quit(), m => quit = m);
            // Quit sends an empty body and gets back only a code.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DanceGroup_Quit).Body);
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_QuitRes, 77, () => quit != null);
            Assert.Equal(77u, quit.m_nMsgCode);
        }

        /// <summary>
        /// The model rules a game applies to its synced group on the member, title and leader pushes.
        /// </summary>
        [Fact]
        public void GroupModelFollowsMemberTitleAndLeaderPushes()
        {
            GameMsg_S2C_DanceGroup_SyncInfo sync = null;
            core.PushDanceGroup_SyncInfoHandle(m => sync = m);
            Reply(GameMsgType.MSG_S2C_DanceGroup_SyncInfo, b =>
            {
                // Group 902 has an empty announcement and titles 61 and 62. Members are 8001 and
                // 8003 with title 61, 8002 with Leader and 8005 with 62; 8004 is left out so it
                // can be added later.
                b.PutUInt(902); b.PutString("Pi"); b.PutBool(false); b.PutUShort(1); b.PutUInt(2);
                b.PutUShort(3); b.PutUInt(4); b.PutUShort(5); b.PutUInt(6); b.PutString("");
                b.PutUShort(2); PutTitle(b, 61, "Ace"); PutTitle(b, 62, "Bee");
                b.PutUShort(4); PutMember(b, 8001, "Ann", 61); PutMember(b, 8002, "Bob", Leader);
                PutMember(b, 8003, "Cid", 61); PutMember(b, 8005, "Eve", 62);
            }, () => sync != null);
            // The callbacks below change this object in place, so each later assertion sees every
            // earlier change.
            DanceGroupInfo group = sync.m_info;
            // GetLeaderInfo finds 8002, the member synced with the Leader title, even though it is
            // second in the list.
            Assert.Equal(8002u, group.GetLeaderInfo().m_nRoleId);

            // A member already listed is not added twice; a new one is stored as a copy.
            GameMsg_S2C_DanceGroup_NotifyMemberIn memberIn = null;
            // AddMember is called twice with the same member to exercise its duplicate check. The
            // count goes from 4 to 5, not 6.
            core.PushMsgDanceGroupeMemberInHandle(m => { memberIn = m; group.AddMember(m.m_member); group.AddMember(m.m_member); });
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberIn, b => PutMember(b, 8004, "Dee", Member), () => memberIn != null);
            Assert.Equal(5, group.m_ListMember.Count);
            // NotSame together with the field checks below shows the model keeps its own object
            // with the same values instead of the pushed instance.
            Assert.NotSame(memberIn.m_member, group.GetMember(8004));
            AssertMember(group.GetMember(8004), 8004, "Dee", Member);

            // Only a known title is updated, in place; a known id is not added twice.
            GameMsg_S2C_DanceGroup_NotifyUpdateTitle updated = null;
            // UpdateTitle replaces title 62's data. The AddTitle call right after must leave the
            // list unchanged because id 62 is already present.
            core.PushMsgDanceGroupUpdateTitleHandle(m => { updated = m; group.UpdateTitle(m.m_title); group.AddTitle(m.m_title); });
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateTitle, b => PutTitle(b, 62, "Bee2"), () => updated != null);
            // Order stays 61 then 62, so the update happened in place rather than by removing and
            // re-appending.
            Assert.Equal(new uint[] { 61, 62 }, group.m_ListTitle.ConvertAll(t => t.m_nID));
            Assert.Equal("Bee2", group.GetTitleById(62).m_strName);
            // An update for the unknown id 63 is ignored, not turned into an add.
            group.UpdateTitle(new DanceGroupTitle { m_nID = 63, m_strName = "Cee" });
            Assert.Null(group.GetTitleById(63));
            // Adding the known title again outside a callback also leaves the count at 2.
            group.AddTitle(updated.m_title);
            Assert.Equal(2, group.m_ListTitle.Count);

            // Removing a title resets exactly its holders to plain members.
            GameMsg_S2C_DanceGroup_NotifyRemoveTitle removed = null;
            core.PushMsgDanceGroupRemoveTitleHandle(m => { removed = m; group.RemoveTitle(m.m_nTitleID); });
            // The remove push carries id 61 and leaves only title 62.
            ReplyCode(GameMsgType.MSG_S2C_DanceGroup_NotifyRemoveTitle, 61, () => removed != null);
            Assert.Equal(new uint[] { 62 }, group.m_ListTitle.ConvertAll(t => t.m_nID));
            // Member order is 8001, 8002, 8003, 8005, 8004. Here 8001 and 8003 drop from 61 to
            // Member, 8002 keeps Leader, 8005 keeps 62, and 8004 was already Member.
            Assert.Equal(new uint[] { Member, Leader, Member, 62, Member }, group.m_ListMember.ConvertAll(m => m.m_nTitleId));

            // The push carries the new leader first; the model takes the old one first.
            GameMsg_S2C_DanceGroup_NotifyChangeLeader changed = null;
            // ChangeLeader takes the old id first. Passing the push fields in push order would
            // make 8002 leader again.
            core.PushMsgDanceGroupChangeLeaderHandle(m => { changed = m; group.ChangeLeader(m.m_nOldLeader, m.m_nNewLeader); });
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyChangeLeader, b => { b.PutUInt(8003); b.PutUInt(8002); }, () => changed != null);
            Assert.Equal(8003u, group.GetLeaderInfo().m_nRoleId);
            // The old leader is reset to the plain Member title, not to any title held before.
            Assert.Equal(Member, group.GetMember(8002).m_nTitleId);

            GameMsg_S2C_DanceGroup_NotifyMemberOut memberOut = null;
            core.PushMsgDanceGroupemberOutHandle(m => { memberOut = m; group.RemoveMemberById(m.m_nRoleID); });
            // This push removes 8001, with 8003 as kicker. RemoveMemberById uses only the removed
            // role id.
            Reply(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberOut, b => { b.PutUInt(8001); b.PutUInt(8003); }, () => memberOut != null);
            // The remaining members keep their relative order, with 8004 still last where
            // AddMember appended it.
            Assert.Equal(new uint[] { 8002, 8003, 8005, 8004 }, group.m_ListMember.ConvertAll(m => m.m_nRoleId));
        }
    }
}
