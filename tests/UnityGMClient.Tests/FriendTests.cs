/*
 * Checks how the client encodes friend requests and decodes friend replies and pushes. Server
 * bodies are built from two nested layouts: PutPlayer writes a basic player record whose fields
 * are computed from the role id, and PutFriend appends friend-only fields after it. The matching
 * Assert helpers recompute the same values, so a field that is misread or read out of order fails.
 * Requests are read back field by field from the captured frame, and each reply waits for its
 * callback through Reply. One test checks that RemoveAllFriendRegisterMsg drops earlier push
 * handlers.
 */
using System.Collections.Generic;
using GameServerStandIn;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Friend list, applications, accept, refuse, remove, find, recent dance mates,
    /// recommended, like/dislike, pushes.
    /// </summary>
    public class FriendTests : ClientTestBase
    {
        public FriendTests()
        {
            ConnectClient();
        }

        // BasePlayerInfo fields are derived from the role id, so each entry differs in all of them.
        private static void PutPlayer(NetWriteBuffer b, uint roleId, string name)
        {
            // Layout: uint role id, byte sex, name, byte vip level, ushort level, uint group id,
            // group name, birthday, byte constellation, city. For role 101 this writes sex 2, vip
            // 4, level 11, group 601 and constellation 6.
            b.PutUInt(roleId); b.PutByte((byte)(roleId % 2 + 1)); b.PutString(name); b.PutByte((byte)(roleId % 7 + 1));
            b.PutUShort((ushort)(roleId % 100 + 10)); b.PutUInt(roleId + 500); b.PutString(name + " crew");
            b.PutString("1990-" + name); b.PutByte((byte)(roleId % 12 + 1)); b.PutString(name + " city");
        }

        /// <summary>
        /// Uses the same formulas as PutPlayer, so changing one helper means changing the other.
        /// </summary>
        private static void AssertPlayer(BasePlayerInfo p, uint roleId, string name)
        {
            Assert.Equal(roleId, p.m_nRoleID);
            Assert.Equal(roleId % 2 + 1, p.m_nSex);
            Assert.Equal(name, p.m_strName);
            Assert.Equal(roleId % 7 + 1, p.m_nVipLev);
            Assert.Equal(roleId % 100 + 10, p.m_nLev);
            Assert.Equal(roleId + 500, p.m_nDanceGroupId);
            Assert.Equal(name + " crew", p.m_strDanceGroupName);
            Assert.Equal("1990-" + name, p.m_strBirthDay);
            Assert.Equal(roleId % 12 + 1, p.m_nConstellation);
            Assert.Equal(name + " city", p.m_strCity);
        }

        private static void PutFriend(NetWriteBuffer b, uint roleId, string name, bool online)
        {
            PutPlayer(b, roleId, name);
            // Friend fields follow the player record: int line (the negated role id, so the signed
            // read is checked), uint room id, byte state, bool online and uint time.
            b.PutInt(-(int)roleId); b.PutUInt(roleId + 900); b.PutByte((byte)(roleId % 5 + 1)); b.PutBool(online); b.PutUInt(roleId + 1000);
        }

        private static void AssertFriend(CFriendBaseInfo f, uint roleId, string name, bool online)
        {
            AssertPlayer(f.basePlayerInfo, roleId, name);
            Assert.Equal(-(int)roleId, f.m_nLine);
            Assert.Equal(roleId + 900, f.m_nRoomID);
            Assert.Equal(roleId % 5 + 1, f.m_nState);
            Assert.Equal(online, f.m_bIsOnline);
            Assert.Equal(roleId + 1000, f.m_nTime);
        }

        private static void PutTwoFriends(NetWriteBuffer b)
        {
            // Ann is online and Bo offline, so the online bool is checked both ways.
            b.PutUShort(2);
            PutFriend(b, 101, "Ann", true);
            PutFriend(b, 202, "Bo", false);
        }

        private static void AssertTwoFriends(List<CFriendBaseInfo> list)
        {
            Assert.Equal(2, list.Count);
            AssertFriend(list[0], 101, "Ann", true);
            AssertFriend(list[1], 202, "Bo", false);
        }

        private static void PutTwoPlayers(NetWriteBuffer b, uint code)
        {
            // The leading uint is a code kept apart from the list: the find reply stores it in
            // m_nMsgCode and the recommend reply in m_nResult.
            b.PutUInt(code);
            b.PutUShort(2);
            PutPlayer(b, 303, "Cy");
            PutPlayer(b, 404, "Di");
        }

        private static void AssertTwoPlayers(List<BasePlayerInfo> list)
        {
            Assert.Equal(2, list.Count);
            AssertPlayer(list[0], 303, "Cy");
            AssertPlayer(list[1], 404, "Di");
        }

        /// <summary>
        /// The request body must be exactly one uint role id.
        /// </summary>
        private static void AssertRoleRequest(Frame frame, uint roleId)
        {
            NetReadBuffer read = Read(frame);
            Assert.Equal(roleId, read.GetUInt());
            Assert.Equal(0, read.remaining());
        }

        /// <summary>
        /// Shared reply layout for apply, refuse and remove: uint role id, ushort result, string
        /// text.
        /// </summary>
        private static void PutRoleResult(NetWriteBuffer b, uint roleId, ushort result, string text)
        {
            b.PutUInt(roleId); b.PutUShort(result); b.PutString(text);
        }

        [Fact]
        public void FriendListApplicationListAndFriendInfoPushesReachCallbacks()
        {
            GameMsg_S2C_FriendList friends = null;
            GameMsg_S2C_FriendApplicationList applications = null;
            GameMsg_S2C_UpdateFriendInfo info = null;
            // The three pushes are registered before any frame arrives, and each one writes its
            // own local.
            core.RegPushMsgFriendList(msg => friends = msg);
            core.RegPushMsgFriendApplyList(msg => applications = msg);
            core.RegPushMsgFriendUpdateInfo(msg => info = msg);

            Reply(GameMsgType.MSG_S2C_FriendList, PutTwoFriends, () => friends != null);
            AssertTwoFriends(friends.m_ListFriend);

            // The application list uses the same counted friend layout as the friend list.
            Reply(GameMsgType.MSG_S2C_FriendApplicationList, PutTwoFriends, () => applications != null);
            AssertTwoFriends(applications.m_ListFriend);

            // The update push is a single friend record with no count in front.
            Reply(GameMsgType.MSG_S2C_UpdateFriendInfo, b => PutFriend(b, 505, "Ed", true), () => info != null);
            AssertFriend(info.friendInfo, 505, "Ed", true);
        }

        [Fact]
        public void ApplyAndBatchApplySendRoleIdsAndApplicationsReachCallbacks()
        {
            GameMsg_S2C_FriendApplicationRes applied = null;
            GameMsg_C2S_FriendApplication apply = new GameMsg_C2S_FriendApplication();
            apply.m_RoleID = 7001;
            core.SendMsgFriendApply(apply, msg => applied = msg);
            // The apply request is just the target role id.
            AssertRoleRequest(Sent(GameMsgType.MSG_C2S_FriendApplication), 7001);
            Reply(GameMsgType.MSG_S2C_FriendApplication, b => PutRoleResult(b, 7001, 3, "sent"), () => applied != null);
            Assert.Equal(7001u, applied.m_nRoleID);
            Assert.Equal(3, applied.m_nResult);
            Assert.Equal("sent", applied.m_strResult);

            GameMsg_S2C_BatchFriendApplication batched = null;
            GameMsg_C2S_BatchFriendApplication batch = new GameMsg_C2S_BatchFriendApplication();
            batch.m_listRoleID.Add(7002);
            batch.m_listRoleID.Add(7003);
            core.SendMsgBatchApply(batch, msg => batched = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_BatchFriendApplication));
            // The batch request is a ushort count followed by each uint role id.
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(7002u, read.GetUInt());
            Assert.Equal(7003u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // The batch reply body is empty; only delivery to the callback is checked.
            Reply(GameMsgType.MSG_S2C_BatchFriendApplication, b => { }, () => batched != null);

            GameMsg_S2C_FriendApplicationForward forward = null;
            core.RegPushMsgFriendApply(msg => forward = msg);
            // The forwarded application is a single friend record.
            Reply(GameMsgType.MSG_S2C_FriendApplicationForward, b => PutFriend(b, 606, "Flo", true), () => forward != null);
            AssertFriend(forward.m_friendInfo, 606, "Flo", true);
        }

        [Fact]
        public void AcceptSendsRoleIdAndSuccessFailureAndAcceptedPushReachCallbacks()
        {
            GameMsg_S2C_AcceptApplicationSuc suc = null;
            GameMsg_S2C_AcceptApplicationFail fail = null;
            GameMsg_C2S_AcceptApplication accept = new GameMsg_C2S_AcceptApplication();
            accept.m_RoleID = 7101;
            // Accept takes separate callbacks for the success and the failure reply types.
            core.SendMsgFriendAcceptApply(accept, msg => suc = msg, msg => fail = msg);
            AssertRoleRequest(Sent(GameMsgType.MSG_C2S_AcceptApplication), 7101);
            // The success body is the new friend's full record.
            Reply(GameMsgType.MSG_S2C_AcceptApplicationSuc, b => PutFriend(b, 7101, "Gus", false), () => suc != null);
            AssertFriend(suc.m_FriendInfo, 7101, "Gus", false);

            // The failure body is a single string.
            Reply(GameMsgType.MSG_S2C_AcceptApplicationFail, b => b.PutString("list full"), () => fail != null);
            Assert.Equal("list full", fail.m_StrRes);

            GameMsg_S2C_NotifyHasBeenAccepted accepted = null;
            core.RegPushMsgFriendHasBeenAccepted(msg => accepted = msg);
            // The message type name is used as declared in GameMsgType.
            Reply(GameMsgType.MSG_S2C_NotityHasBeenAccepted, b => PutFriend(b, 707, "Hal", true), () => accepted != null);
            AssertFriend(accepted.m_FriendInfo, 707, "Hal", true);
        }

        [Fact]
        public void RefuseAndRemoveSendRoleIdAndResultsAndPushesReachCallbacks()
        {
            GameMsg_S2C_RefuseApplicaion refused = null;
            GameMsg_C2S_RefuseApplication refuse = new GameMsg_C2S_RefuseApplication();
            refuse.m_RoleID = 7201;
            core.SendMsgFriendRefuseApply(refuse, msg => refused = msg);
            AssertRoleRequest(Sent(GameMsgType.MSG_C2S_RefuseApplication), 7201);
            Reply(GameMsgType.MSG_S2C_RefuseApplication, b => PutRoleResult(b, 7201, 4, "refused"), () => refused != null);
            Assert.Equal(7201u, refused.m_nRoleID);
            Assert.Equal(4, refused.m_nResult);
            Assert.Equal("refused", refused.m_strResult);

            GameMSG_S2C_BeRefuseApplication beRefused = null;
            core.RegPushMsgBeFriendRefuseApply(msg => beRefused = msg);
            // The refused push body is the uint role id of the refusing player, followed by that
            // player's name.
            Reply(GameMsgType.MSG_S2C_BeRefuseApplication, b => { b.PutUInt(808); b.PutString("Ivy"); }, () => beRefused != null);
            Assert.Equal(808u, beRefused.m_nRefuseRoleID);
            Assert.Equal("Ivy", beRefused.m_strRefuseRoleName);

            GameMsg_S2C_RemoveFriend removed = null;
            GameMsg_C2S_RemoveFriend remove = new GameMsg_C2S_RemoveFriend();
            remove.m_RoleID = 7301;
            core.SendMsgFriendRemove(remove, msg => removed = msg);
            AssertRoleRequest(Sent(GameMsgType.MSG_C2S_RemoveFriend), 7301);
            Reply(GameMsgType.MSG_S2C_RemoveFriend, b => PutRoleResult(b, 7301, 5, "removed"), () => removed != null);
            Assert.Equal(7301u, removed.m_nRoleID);
            Assert.Equal(5, removed.m_nResult);
            Assert.Equal("removed", removed.m_strResult);

            GameMsg_S2C_HasBeenRemovedFriend beRemoved = null;
            core.RegPushMsgFriendHasBeenRemove(msg => beRemoved = msg);
            // The removed push is one uint role id.
            Reply(GameMsgType.MSG_S2C_HasBeenRemovedFriend, b => b.PutUInt(909), () => beRemoved != null);
            Assert.Equal(909u, beRemoved.m_nRoleID);
        }

        [Fact]
        public void FindPlayerAndRecommendedFriendsSendConditionsAndPlayersReachCallbacks()
        {
            GameMsg_S2C_FindPlayerRes found = null;
            GameMsg_C2S_FindPlayer find = new GameMsg_C2S_FindPlayer();
            find.m_FindPlayerCondition.m_nType = 2;
            find.m_FindPlayerCondition.m_nRoleId = 7401;
            find.m_FindPlayerCondition.m_strRoleName = "Jo";
            find.m_FindPlayerCondition.m_nSex = 1;
            core.SendMsgFriendFindPlayer(find, msg => found = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_FindPlayer));
            // Find condition order: byte type, uint role id, prefixed name, byte sex.
            Assert.Equal(2, read.GetByte());
            Assert.Equal(7401u, read.GetUInt());
            Assert.Equal("Jo", read.GetPerfixString());
            Assert.Equal(1, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_FindPlayerRes, b => PutTwoPlayers(b, 61), () => found != null);
            Assert.Equal(61u, found.m_nMsgCode);
            AssertTwoPlayers(found.m_listFindPlayer);

            GameMsg_S2C_GetRecommendFriendsResult recommended = null;
            GameMsg_C2S_GetRecommendFriends recommend = new GameMsg_C2S_GetRecommendFriends();
            recommend.condition.m_nSex = 1;
            recommend.condition.m_nYearMin = 1985;
            recommend.condition.m_nYearMax = 1999;
            recommend.condition.m_nConstellation = 7;
            recommend.condition.m_strCityName = "Lyon";
            core.SendMsgFriendGetRecommendFriends(recommend, msg => recommended = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_GetRecommendFriends));
            // Recommend condition order: byte sex, ushort min year, ushort max year, byte
            // constellation, city name.
            Assert.Equal(1, read.GetByte());
            Assert.Equal(1985, read.GetUShort());
            Assert.Equal(1999, read.GetUShort());
            Assert.Equal(7, read.GetByte());
            Assert.Equal("Lyon", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_GetRecommendFriendsResult, b => PutTwoPlayers(b, 62), () => recommended != null);
            Assert.Equal(62u, recommended.m_nResult);
            AssertTwoPlayers(recommended.m_listFindPlayerInfo);
        }

        [Fact]
        public void RemoveAllFriendRegisterMsgAlsoClearsTheRefusedApplicationPush()
        {
            GameMSG_S2C_BeRefuseApplication beRefused = null;
            GameMsg_S2C_HasBeenRemovedFriend sentinel = null;
            core.RegPushMsgBeFriendRefuseApply(msg => beRefused = msg);
            core.RemoveAllFriendRegisterMsg();
            // The sentinel is registered after the removal, so it survives it and marks when the
            // later frame has been handled.
            core.RegPushMsgFriendHasBeenRemove(msg => sentinel = msg);
            // The condition () => true means this Reply does not wait, since the cleared handler
            // is not expected to run.
            Reply(GameMsgType.MSG_S2C_BeRefuseApplication, b => { b.PutUInt(808); b.PutString("Ivy"); }, () => true);
            // Waiting on the sentinel gives the earlier refused frame time to be handled;
            // beRefused still being null shows its handler was cleared.
            Reply(GameMsgType.MSG_S2C_HasBeenRemovedFriend, b => b.PutUInt(909), () => sentinel != null);
            Assert.Null(beRefused);
        }

        [Fact]
        public void RecentDanceMatesAreRequestedAndSuccessAndFailureReachCallbacks()
        {
            GameMsg_S2C_GetRecentlyDanceMateSuc suc = null;
            GameMsg_S2C_GetRecentlyDanceMateFail fail = null;
            // The request carries no fields; success and failure reply types each get their own
            // callback.
            core.SendMsgFriendGetRecentDance(new GameMsg_C2S_GetRecentlyDanceMate(), msg => suc = msg, msg => fail = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_GetRecentlyDanceMate).Body);
            // The success reply uses the same counted friend layout as the friend list.
            Reply(GameMsgType.MSG_S2C_GetRecentlyDanceMateSuc, PutTwoFriends, () => suc != null);
            AssertTwoFriends(suc.m_ListFriend);

            // The failure reply is a single string, read into m_strError.
            Reply(GameMsgType.MSG_S2C_GetRecentlyDanceMateFail, b => b.PutString("no dances yet"), () => fail != null);
            Assert.Equal("no dances yet", fail.m_strError);
        }

        [Fact]
        public void LikeOrDislikeSendsTypeAndPlayerAndResultAndPairPushReachCallbacks()
        {
            GameMsg_S2C_MakeLikeOrDislike liked = null;
            GameMsg_C2S_MakeLikeOrDislike like = new GameMsg_C2S_MakeLikeOrDislike();
            like.m_nTypeIndex = 1;
            like.m_info.m_nRoleID = 7501;
            like.m_info.m_nSex = 2;
            like.m_info.m_strName = "Kit";
            like.m_info.m_nVipLev = 3;
            like.m_info.m_nLev = 44;
            like.m_info.m_nDanceGroupId = 55;
            like.m_info.m_strDanceGroupName = "Kit crew";
            like.m_info.m_strBirthDay = "1995-01-02";
            like.m_info.m_nConstellation = 9;
            like.m_info.m_strCity = "Oslo";
            core.SendMsgFriendMakeLikeOrDislike(like, msg => liked = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_MakeLikeOrDislike));
            // The request is the type index byte followed by the full player record, in
            // PutPlayer's field order.
            Assert.Equal(1, read.GetByte());
            Assert.Equal(7501u, read.GetUInt());
            Assert.Equal(2, read.GetByte());
            Assert.Equal("Kit", read.GetPerfixString());
            Assert.Equal(3, read.GetByte());
            Assert.Equal(44, read.GetUShort());
            Assert.Equal(55u, read.GetUInt());
            Assert.Equal("Kit crew", read.GetPerfixString());
            Assert.Equal("1995-01-02", read.GetPerfixString());
            Assert.Equal(9, read.GetByte());
            Assert.Equal("Oslo", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            // Reply body: byte type index then a uint read into m_nCode.
            Reply(GameMsgType.MSG_S2C_MakeLikeOrDislike, b => { b.PutByte(1); b.PutUInt(7501); }, () => liked != null);
            Assert.Equal(1, liked.m_nTypeIndex);
            Assert.Equal(7501u, liked.m_nCode);

            GameMsg_S2C_NotityHasMakePair pair = null;
            core.RegPushMsgFriendNotityHasMakePair(msg => pair = msg);
            // The pair push is a single friend record.
            Reply(GameMsgType.MSG_S2C_NotityHasMakePair, b => PutFriend(b, 1001, "Lu", true), () => pair != null);
            AssertFriend(pair.m_FriendInfo, 1001, "Lu", true);
        }
    }
}
