/*
 * Tests lobby and room messages in both directions. Requests are checked byte by byte through Sent
 * and Read. Replies and pushes are written with NetWriteBuffer, and the callback that stores into
 * the shared got field receives them. Push clears got, waits for it to be set, and checks its
 * type, so each step sees only its own message. PutPlayer, PutRoomInfo and PutBrief build values
 * from a number k, and the matching Assert helpers check each field against the same formula. For
 * a wrong read order, the first field that reads wrong shows where it goes wrong.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Lobby and rooms (CClientCore region RoomModule, RoomMsgProcesser).
    /// </summary>
    public class RoomTests : ClientTestBase
    {
        /// <summary>
        /// Holds the last message any callback stored. Callbacks from earlier steps also write
        /// here, which is why Push resets it first.
        /// </summary>
        private object got;

        public RoomTests()
        {
            // xUnit makes a new instance for every test, so got and the connection never carry
            // over between tests.
            ConnectClient();
        }

        /// <summary>
        /// Sends a push or reply from the stand-in and returns what reached the callback that
        /// stores into got.
        /// </summary>
        private T Push<T>(GameMsgType type, System.Action<NetWriteBuffer> write)
        {
            // Clearing first keeps a message stored by an earlier step from satisfying the wait.
            // IsType then fails if a different message type arrived.
            got = null;
            Reply(type, write, () => got != null);
            return Assert.IsType<T>(got);
        }

        /// <summary>
        /// One RoomPlayerInfo whose values all derive from k.
        /// </summary>
        internal static void PutPlayer(NetWriteBuffer b, uint k)
        {
            // Fields from the role ID through the city form the base player block read into
            // playerInfo. The room-specific fields follow.
            b.PutUInt(k); b.PutByte((byte)(k + 1)); b.PutString("p" + k); b.PutByte((byte)(k + 2));
            b.PutUShort((ushort)(k + 3)); b.PutUInt(k + 4); b.PutString("g" + k); b.PutString("b" + k);
            b.PutByte((byte)(k + 5)); b.PutString("c" + k);
            // Host flag, role type, then the room position as a signed short. For k = 10 that is
            // -18, so a decoder reading it unsigned gives a wrong value.
            b.PutByte((byte)(k + 6)); b.PutBool(true); b.PutByte((byte)(k + 7)); b.PutShort((short)-(k + 8));
            b.PutByte((byte)(k + 9)); b.PutByte((byte)(k + 10));
            // Position X, Y, Z. Values of the form k + 0.5 are exactly representable as floats, so
            // exact equality holds.
            b.PutFloat(k + 0.5f); b.PutFloat(k + 1.5f); b.PutFloat(k + 2.5f);
            // A ushort count of 2 followed by two uint clothing IDs, then sprite type, sprite name
            // and star skill byte.
            b.PutUShort(2); b.PutUInt(k + 11); b.PutUInt(k + 12);
            b.PutUInt(k + 13); b.PutString("s" + k); b.PutByte((byte)(k + 14));
            // A ushort count of 2 followed by two ushort VIP card IDs, then a final ushort title
            // ID.
            b.PutUShort(2); b.PutUShort((ushort)(k + 15)); b.PutUShort((ushort)(k + 16));
            b.PutUShort((ushort)(k + 17));
        }

        /// <summary>
        /// Mirrors PutPlayer field by field. Every byte value stays under 256 for the k values used
        /// (10, 40, 60), so the byte casts in PutPlayer lose nothing.
        /// </summary>
        private static void AssertPlayer(RoomPlayerInfo p, uint k)
        {
            BasePlayerInfo i = p.playerInfo;
            Assert.Equal(k, i.m_nRoleID);
            Assert.Equal(k + 1, i.m_nSex);
            Assert.Equal("p" + k, i.m_strName);
            Assert.Equal(k + 2, i.m_nVipLev);
            Assert.Equal(k + 3, i.m_nLev);
            Assert.Equal(k + 4, i.m_nDanceGroupId);
            Assert.Equal("g" + k, i.m_strDanceGroupName);
            Assert.Equal("b" + k, i.m_strBirthDay);
            Assert.Equal(k + 5, i.m_nConstellation);
            Assert.Equal("c" + k, i.m_strCity);
            Assert.Equal(k + 6, p.m_nModelID);
            Assert.True(p.m_bHost);
            Assert.Equal(k + 7, p.m_nRoomRoleType);
            // The cast to int matches the short written as -(k + 8).
            Assert.Equal(-(int)(k + 8), p.m_nRoomPos);
            Assert.Equal(k + 9, p.m_nRoomRoleState);
            Assert.Equal(k + 10, p.m_nMoveType);
            Assert.Equal(new[] { k + 0.5f, k + 1.5f, k + 2.5f }, new[] { p.m_position.m_fPosX, p.m_position.m_fPosY, p.m_position.m_fPosZ });
            Assert.Equal(new[] { k + 11, k + 12 }, p.m_listClothes);
            Assert.Equal(k + 13, p.m_nSpriteTypeID);
            Assert.Equal("s" + k, p.m_strSpriteName);
            Assert.Equal(k + 14, p.m_nUsingStarSkill);
            Assert.Equal(new[] { (ushort)(k + 15), (ushort)(k + 16) }, p.m_listVIPCards);
            Assert.Equal(k + 17, p.titleId);
        }

        /// <summary>
        /// A RoomInfo with two entries in each of its four lists.
        /// </summary>
        internal static void PutRoomInfo(NetWriteBuffer b)
        {
            // Room header: type 2, ID 7001, name, password, has-password flag, int scene 12,
            // ushort capacity 8, uint extend 99.
            b.PutByte(2); b.PutUInt(7001); b.PutString("Hall"); b.PutString("pw"); b.PutBool(true);
            b.PutInt(12); b.PutUShort(8); b.PutUInt(99);
            // Position-open flags: a ushort count of 2, then false and true.
            b.PutUShort(2); b.PutBool(false); b.PutBool(true);
            b.PutUShort(2); PutPlayer(b, 10); PutPlayer(b, 40);
            // Two actions of three uints each (role, target, action): (1, 2, 3) and (4, 5, 6).
            b.PutUShort(2); b.PutUInt(1); b.PutUInt(2); b.PutUInt(3); b.PutUInt(4); b.PutUInt(5); b.PutUInt(6);
            // Position states as a ushort count followed by byte key and uint value pairs, giving
            // 3 → 300 and 4 → 400.
            b.PutUShort(2); b.PutByte(3); b.PutUInt(300); b.PutByte(4); b.PutUInt(400);
        }

        /// <summary>
        /// Brief room layout. For k = 10 it writes type 10, ID 11, name "r10", scene 12, sexes 13
        /// and 14, names "x10" and "y10", capacity 15, current count 16 and extend 17.
        /// </summary>
        private static void PutBrief(NetWriteBuffer b, uint k)
        {
            b.PutByte((byte)k); b.PutUInt(k + 1); b.PutString("r" + k); b.PutBool(true); b.PutInt((int)k + 2);
            b.PutUShort(2); b.PutByte((byte)(k + 3)); b.PutByte((byte)(k + 4));
            b.PutUShort(2); b.PutString("x" + k); b.PutString("y" + k);
            b.PutUShort((ushort)(k + 5)); b.PutUShort((ushort)(k + 6)); b.PutBool(true); b.PutInt((int)k + 7);
        }

        private static void AssertBrief(RoomBriefInfo r, uint k)
        {
            // Mirrors PutBrief. Scene and extend are int on the wire and cast to uint here to
            // compare against k + 2 and k + 7.
            Assert.Equal(k, r.m_nType);
            Assert.Equal(k + 1, r.m_nRoomID);
            Assert.Equal("r" + k, r.m_strRoomName);
            Assert.True(r.m_bHasPassword);
            Assert.Equal(k + 2, (uint)r.m_nScene);
            Assert.Equal(new[] { (byte)(k + 3), (byte)(k + 4) }, r.m_listPlayerSex);
            Assert.Equal(new[] { "x" + k, "y" + k }, r.m_listPlayerName);
            Assert.Equal(k + 5, r.m_nCapacity);
            Assert.Equal(k + 6, r.m_nCurCount);
            Assert.True(r.m_bStart);
            Assert.Equal(k + 7, (uint)r.m_nExtend);
        }

        [Fact]
        public void LobbyIsEnteredAndLeftAndRoomListOfTwoRoomsIsDecoded()
        {
            core.SendMsgEnterLobby(new GameMsg_C2S_EnterLobby { m_nRoomType = ERoomType.ERoomType_Wedding });
            // ERoomType_Wedding goes out as the single byte 5.
            Assert.Equal(new byte[] { 5 }, Sent(GameMsgType.MSG_C2S_EnterLobby).Body);
            core.SendMsgExitLobby(new GameMsg_C2S_ExitLobby());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_ExitLobby).Body);

            // The list request is ushort page, bool for all rooms, then an int extend. -4 checks
            // that the extend is sent signed.
            core.SendMsgGetRoomList(new GameMsg_C2S_GetRoomList { m_nPage = 3, m_bAll = true, m_nExtend = -4 }, m => got = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_GetRoomList));
            Assert.Equal(3, read.GetUShort());
            Assert.True(read.GetBool());
            Assert.Equal(-4, read.GetInt());
            Assert.Equal(0, read.remaining());

            var list = Push<GameMsg_S2C_GetRoomListRes>(GameMsgType.MSG_S2C_GetRoomListRes, b =>
            {
                // Current page 3, page count 9, then a ushort count of two briefs. Both are
                // checked, so the second one also shows the first was consumed exactly.
                b.PutUShort(3); b.PutUShort(9); b.PutUShort(2); PutBrief(b, 10); PutBrief(b, 30);
            });
            Assert.Equal(3, list.m_nCurPage);
            Assert.Equal(9, list.m_nPageCount);
            Assert.Equal(2, list.m_listRoom.Count);
            AssertBrief(list.m_listRoom[0], 10);
            AssertBrief(list.m_listRoom[1], 30);
        }

        [Fact]
        public void CreateRoomSendsInfoAndRoomInfoOrFailureReachesCallbacks()
        {
            GameMsg_C2S_CreateRoom create = new GameMsg_C2S_CreateRoom();
            create.m_info = new CreateRoomInfo { m_strName = "Hall", m_strPassword = "pw", m_nScene = -6, m_nExtend = 77 };
            // The success and failure callbacks both store into got. Push's type check tells which
            // one answered.
            core.SendMsgCreateRoom(create, m => got = m, m => got = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_CreateRoom));
            // Room name and password go out as length-prefixed strings, followed by int scene and
            // uint extend.
            Assert.Equal("Hall", read.GetPerfixString());
            Assert.Equal("pw", read.GetPerfixString());
            Assert.Equal(-6, read.GetInt());
            Assert.Equal(77u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            RoomInfo room = Push<GameMsg_S2C_CreateRoomSuc>(GameMsgType.MSG_S2C_CreateRoomSuc, PutRoomInfo).m_RoomInfo;
            Assert.Equal(2, room.m_nType);
            Assert.Equal(7001u, room.m_nID);
            Assert.Equal("Hall", room.m_strName);
            Assert.Equal("pw", room.m_strPassword);
            Assert.True(room.m_bHasPassword);
            Assert.Equal(12, room.m_nScene);
            Assert.Equal(8, room.m_nCapacity);
            Assert.Equal(99u, room.m_nExtend);
            Assert.Equal(new[] { false, true }, room.m_listRoomPosOpened);
            Assert.Equal(2, room.m_listPlayer.Count);
            AssertPlayer(room.m_listPlayer[0], 10);
            AssertPlayer(room.m_listPlayer[1], 40);
            // The second action checked is (4, 5, 6), which shows the three uints of the first
            // action were skipped correctly.
            ExecuteActionInfo action = room.m_listActions[1];
            Assert.Equal(new uint[] { 4, 5, 6 }, new[] { action.m_nRoleID, action.m_nTargetRoleID, action.m_nActionID });
            Assert.Equal(2, room.m_listActions.Count);
            Assert.Equal(300u, room.m_dicPosState[3]);
            Assert.Equal(400u, room.m_dicPosState[4]);

            // Failure byte 6 decodes as ECreateRoomRes_WrongScene.
            Assert.Equal(ECreateRoomRes.ECreateRoomRes_WrongScene,
                Push<GameMsg_S2C_CreateRoomFail>(GameMsgType.MSG_S2C_CreateRoomFail, b => b.PutByte(6)).m_nError);
        }

        [Fact]
        public void EnterQuickEnterAndSwitchRoomReportSuccessFailureAndEnteringPlayer()
        {
            // Each call gets its own success callback, so one that did not store it would leave
            // the previous call's callback to answer.
            GameMsg_S2C_CreateRoomSuc entered = null, quick = null, switched = null;
            // The failure callback stores into got while success goes to entered. The failure is
            // pushed first and then the success, so both paths of one request are covered.
            core.SendMsgEnterRoom(new GameMsg_C2S_EnterRoom { m_nRoomID = 7001, m_strRoomPwd = "pw" }, m => entered = m, m => got = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_EnterRoom));
            Assert.Equal(7001u, read.GetUInt());
            Assert.Equal("pw", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            // EnterRoomFail byte 5 decodes as EEnterRoomRes_Full.
            Assert.Equal(EEnterRoomRes.EEnterRoomRes_Full, Push<GameMsg_S2C_EnterRoomFail>(GameMsgType.MSG_S2C_EnterRoomFail, b => b.PutByte(5)).m_nError);
            // Entering, quick entry and switching all report success with the
            // MSG_S2C_CreateRoomSuc message and the same RoomInfo layout.
            Reply(GameMsgType.MSG_S2C_CreateRoomSuc, PutRoomInfo, () => entered != null);

            core.SendMsgQuickEnterRoom(new GameMsg_C2S_QuickEnterRoom(), m => quick = m, m => got = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_QuickEnterRoom).Body);
            // QuickEnterRoomFail byte 3 decodes as EQuickEnterRoomRes_NoEmptyRoom.
            Assert.Equal(EQuickEnterRoomRes.EQuickEnterRoomRes_NoEmptyRoom,
                Push<GameMsg_S2C_QuickEnterRoomFail>(GameMsgType.MSG_S2C_QuickEnterRoomFail, b => b.PutByte(3)).m_nError);
            Reply(GameMsgType.MSG_S2C_CreateRoomSuc, PutRoomInfo, () => quick != null);

            core.SendMsgSwitchRoom(new GameMsg_C2S_SwitchRoom { m_nRoomID = 8002 }, m => switched = m, m => got = m);
            // 8002 is 0x1F42, written little-endian as the four bytes 0x42, 0x1F, 0, 0.
            Assert.Equal(new byte[] { 0x42, 0x1F, 0, 0 }, Sent(GameMsgType.MSG_C2S_SwitchRoom).Body);
            // 70000 does not fit in 16 bits, so this checks that the switch failure code is read
            // as a full uint.
            Assert.Equal(70000u, Push<GameMsg_S2C_SwitchRoomFail>(GameMsgType.MSG_S2C_SwitchRoomFail, b => b.PutUInt(70000)).m_nMsgCode);
            Reply(GameMsgType.MSG_S2C_CreateRoomSuc, PutRoomInfo, () => switched != null);
            Assert.Equal(7001u, switched.m_RoomInfo.m_nID);

            core.RegisterNotifyEnterPlayerHandle(m => got = m);
            // k = 60 keeps every derived byte (the highest is 77) within range.
            AssertPlayer(Push<GameMsg_S2C_NotifyEnterPlayer>(GameMsgType.MSG_S2C_NotifyEnterPlayer, b => PutPlayer(b, 60)).m_playerInfo, 60);
        }

        [Fact]
        public void QuitAndKickSendRequestsAndResultsReachCallbacks()
        {
            core.SendMsgQuitRoom(new GameMsg_C2S_QuitRoom(), m => got = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_QuitRoom).Body);
            // QuitRoomFail byte 2 decodes as EQuitRoomRes_InDancing.
            Assert.Equal(EQuitRoomRes.EQuitRoomRes_InDancing, Push<GameMsg_S2C_QuitRoomFail>(GameMsgType.MSG_S2C_QuitRoomFail, b => b.PutByte(2)).m_nError);

            core.RegisterNotifyQuitRoomSucHandle(m => got = m);
            // Room type 5, quit type 3 (HostKick), destination 1 (World), then the uint ID of the
            // kicker.
            var quit = Push<GameMsg_S2C_QuitRoomSuc>(GameMsgType.MSG_S2C_QuitRoomSuc, b => { b.PutByte(5); b.PutByte(3); b.PutByte(1); b.PutUInt(4242); });
            Assert.Equal(5, quit.m_nRoomType);
            Assert.Equal(ERoomQuitType.ERoomQuitType_HostKick, quit.m_nQuitType);
            Assert.Equal(ERoomQuitTo.ERoomQuitTo_World, quit.m_nQuitTo);
            Assert.Equal(4242u, quit.m_nKicker);

            core.SendMsgKickPlayer(new GameMsg_C2S_KickPlayer { m_nPos = -3 }, m => got = m);
            // Position -3 is the 16-bit value 0xFFFD, written little-endian as FD FF.
            Assert.Equal(new byte[] { 0xFD, 0xFF }, Sent(GameMsgType.MSG_C2S_KickPlayer).Body);
            // KickPlayerFail byte 4 decodes as EKickPlayerRes_NoPlayer.
            Assert.Equal(EKickPlayerRes.EKickPlayerRes_NoPlayer, Push<GameMsg_S2C_KickPlayerFail>(GameMsgType.MSG_S2C_KickPlayerFail, b => b.PutByte(4)).m_nError);

            core.RegisterNotifyPushQuitPlayer(m => got = m);
            var left = Push<GameMsg_S2C_NotifyQuitePlayer>(GameMsgType.MSG_S2C_NotifyQuitePlayer, b =>
            {
                // Quit type 5 (DancingKick), short position 6, host state 2 (Ready), short host
                // position -7, then the room password.
                b.PutByte(5); b.PutShort(6); b.PutByte(2); b.PutShort(-7); b.PutString("newpw");
            });
            Assert.Equal(ERoomQuitType.ERoomQuitType_DancingKick, left.m_nQuitType);
            Assert.Equal(6, left.m_nPlayerPos);
            Assert.Equal(ERoomRoleState.ERoomRoleState_Ready, left.m_nHostState);
            Assert.Equal(-7, left.m_nHostPos);
            Assert.Equal("newpw", left.m_strPassword);
        }

        [Fact]
        public void RoomInfoHostPositionAndDanceInfoChangesRoundTrip()
        {
            core.SendMsgChangeRoomInfo(new GameMsg_C2S_ChangeRoomInfo { m_strRoomName = "Club", m_strRoomPwd = "k" }, m => got = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_ChangeRoomInfo));
            // Room name and password are the only fields, each sent as a length-prefixed string.
            Assert.Equal("Club", read.GetPerfixString());
            Assert.Equal("k", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            // ChangeRoomInfoFail byte 4 decodes as EChangeRoomInfoRes_NameTooLong.
            Assert.Equal(EChangeRoomInfoRes.EChangeRoomInfoRes_NameTooLong, Push<GameMsg_S2C_ChangeRoomInfoFail>(GameMsgType.MSG_S2C_ChangeRoomInfoFail, b => b.PutByte(4)).m_nError);
            core.RegisterNotifyChangeRoomInfoSuc(m => got = m);
            // The success push echoes name and password and adds a has-password flag.
            var info = Push<GameMsg_S2C_ChangeRoomInfoSuc>(GameMsgType.MSG_S2C_ChangeRoomInfoSuc, b => { b.PutString("Club"); b.PutString("k"); b.PutBool(true); });
            Assert.Equal("Club", info.m_strRoomName);
            Assert.Equal("k", info.m_strRoomPwd);
            Assert.True(info.m_bHasPwd);

            core.SendMsgChangeRoomHost(new GameMsg_C2S_ChangeRoomHost { m_nNewHostPos = 5 }, m => got = m);
            // The new host position takes two bytes, so 5 becomes {5, 0}.
            Assert.Equal(new byte[] { 5, 0 }, Sent(GameMsgType.MSG_C2S_ChangeRoomHost).Body);
            Assert.Equal(EChangeRoomHostRes.EChangeRoomHostRes_NoPlayer, Push<GameMsg_S2C_ChangeRoomHostFail>(GameMsgType.MSG_S2C_ChangeRoomHostFail, b => b.PutByte(5)).m_nError);
            core.RegisterNotifyChangeRoomHostSuc(m => got = m);
            var host = Push<GameMsg_S2C_ChangeRoomHostSuc>(GameMsgType.MSG_S2C_ChangeRoomHostSuc, b =>
            {
                // Old host at short 1 with state 3 (Busy), new host at short 5 with state 4
                // (Playing), then the password.
                b.PutShort(1); b.PutByte(3); b.PutShort(5); b.PutByte(4); b.PutString("hp");
            });
            Assert.Equal(1, host.m_nOldHostPos);
            Assert.Equal(ERoomRoleState.ERoomRoleState_Busy, host.m_nOldHostState);
            Assert.Equal(5, host.m_nNewHostPos);
            Assert.Equal(ERoomRoleState.ERoomRoleState_Playing, host.m_nNewHostState);
            Assert.Equal("hp", host.m_strPassword);

            core.SendMsgChangeRoomPosState(new GameMsg_C2S_ChangeRoomPosState { m_nPos = 7, m_bOpen = false }, m => got = m);
            // Position 7 as two bytes, then the open flag false as a single 0 byte.
            Assert.Equal(new byte[] { 7, 0, 0 }, Sent(GameMsgType.MSG_C2S_ChangeRoomPosState).Body);
            // ChangePosStateFail byte 3 decodes as EChangeRoomPosStateRes_HasPlayer.
            Assert.Equal(EChangeRoomPosStateRes.EChangeRoomPosStateRes_HasPlayer, Push<GameMsg_S2C_ChangeRoomPosStateFail>(GameMsgType.MSG_S2C_ChangeRoomPosStateFail, b => b.PutByte(3)).m_nError);
            core.RegisterNotifyRoomPosStateSuc(m => got = m);
            var pos = Push<GameMsg_S2C_ChangeRoomPosStateSuc>(GameMsgType.MSG_S2C_ChangeRoomPosStateSuc, b => { b.PutShort(7); b.PutBool(false); });
            Assert.Equal(7, pos.m_nPos);
            Assert.False(pos.m_bOpen);

            GameMsg_C2S_ChangeDanceInfo dance = new GameMsg_C2S_ChangeDanceInfo();
            dance.m_danceInfo = new DanceInfo { m_nScene = 9, m_nMusicLevel = 2, m_nMusicMode = 3, m_nMusicID = 555 };
            core.SendMsgChangeDanceInfo(dance, m => got = m);
            read = Read(Sent(GameMsgType.MSG_C2S_ChangeDanceInfo));
            // Dance info goes out as int scene, level byte, mode byte, uint music ID. The success
            // push below uses the same layout.
            Assert.Equal(9, read.GetInt());
            Assert.Equal(2, read.GetByte());
            Assert.Equal(3, read.GetByte());
            Assert.Equal(555u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // ChangeDanceInfoFail byte 6 decodes as EChangeDanceInfoRes_WrongMusicLevel.
            Assert.Equal(EChangeDanceInfoRes.EChangeDanceInfoRes_WrongMusicLevel, Push<GameMsg_S2C_ChangeDanceInfoFail>(GameMsgType.MSG_S2C_ChangeDanceInfoFail, b => b.PutByte(6)).m_nError);
            core.RegisterNotifyDanceInfoSuc(m => got = m);
            DanceInfo echoed = Push<GameMsg_S2C_ChangeDanceInfoSuc>(GameMsgType.MSG_S2C_ChangeDanceInfoSuc, b =>
            {
                b.PutInt(9); b.PutByte(2); b.PutByte(3); b.PutUInt(555);
            }).m_danceInfo;
            Assert.Equal(9, echoed.m_nScene);
            Assert.Equal(2, echoed.m_nMusicLevel);
            Assert.Equal(3, echoed.m_nMusicMode);
            Assert.Equal(555u, echoed.m_nMusicID);
        }

        [Fact]
        public void RoleTypeAndRoleStateChangesRoundTrip()
        {
            core.SendMsgChangeRoomRoleType(new GameMsg_C2S_ChangeRoomRoleType { m_bDancer = true }, m => got = m);
            // The dancer flag true goes out as the single byte 1.
            Assert.Equal(new byte[] { 1 }, Sent(GameMsgType.MSG_C2S_ChangeRoomRoleType).Body);
            // ChangeRoomRoleTypeFail byte 6 decodes as EChangeRoomRoleTypeRes_NoPos.
            Assert.Equal(EChangeRoomRoleTypeRes.EChangeRoomRoleTypeRes_NoPos, Push<GameMsg_S2C_ChangeRoomRoleTypeFail>(GameMsgType.MSG_S2C_ChangeRoomRoleTypeFail, b => b.PutByte(6)).m_nError);
            core.RegisterNotifyChangeRoomRoleTypeSuc(m => got = m);
            // Old position short 8, new position short 2, then state byte 1 (Wait).
            var type = Push<GameMsg_S2C_ChangeRoomRoleTypeSuc>(GameMsgType.MSG_S2C_ChangeRoomRoleTypeSuc, b => { b.PutShort(8); b.PutShort(2); b.PutByte(1); });
            Assert.Equal(8, type.m_nOldPos);
            Assert.Equal(2, type.m_nNewPos);
            Assert.Equal(ERoomRoleState.ERoomRoleState_Wait, type.m_nRoomRoleState);

            core.SendMsgChangeRoomRoleState(new GameMsg_C2S_ChangeRoomRoleState { m_nNewState = ERoomRoleState.ERoomRoleState_Ready }, m => got = m);
            // ERoomRoleState_Ready is sent as byte 2, the same value that decodes as Ready in the
            // quit push.
            Assert.Equal(new byte[] { 2 }, Sent(GameMsgType.MSG_C2S_ChangeRoomRoleState).Body);
            Assert.Equal(EChangeRoomRoleStateRes.EChangeRoomRoleStateRes_WrongState, Push<GameMsg_S2C_ChangeRoomRoleStateFail>(GameMsgType.MSG_S2C_ChangeRoomRoleStateFail, b => b.PutByte(4)).m_nError);
            core.RegisterNotifyChangeRoomRoleStateSuc(m => got = m);
            // A negative role position of -2 checks that it is decoded as a signed short. State
            // byte 3 decodes as Busy.
            var state = Push<GameMsg_S2C_ChangeRoomRoleStateSuc>(GameMsgType.MSG_S2C_ChangeRoomRoleStateSuc, b => { b.PutShort(-2); b.PutByte(3); });
            Assert.Equal(-2, state.m_nRolePos);
            Assert.Equal(ERoomRoleState.ERoomRoleState_Busy, state.m_nNewState);
        }

        [Fact]
        public void InviteeListInvitationAndInviteeNoticeRoundTrip()
        {
            // Both callbacks store into got, so the failure and success pushes that follow each
            // reach one of them.
            core.SendMsgGetInviteeList(new GameMsg_C2S_GetInviteeList(), m => got = m, m => got = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_GetInviteeList).Body);
            Assert.Equal(EGetInviteeListRes.EGetInviteeListRes_TooFrequent, Push<GameMsg_S2C_GetInviteeListFail>(GameMsgType.MSG_S2C_GetInviteeListFail, b => b.PutByte(3)).m_nError);
            var list = Push<GameMsg_S2C_GetInviteeListSuc>(GameMsgType.MSG_S2C_GetInviteeListSuc, b =>
            {
                b.PutUShort(2);
                for (uint k = 1; k <= 2; k++)
                {
                    // For k = 2: ID 200, name "n2", sex 3, ushort level 52, VIP 5, constellation
                    // 7, city "city2", all checked on the second invitee.
                    b.PutUInt(k * 100); b.PutString("n" + k); b.PutByte((byte)(k + 1)); b.PutUShort((ushort)(k + 50));
                    b.PutByte((byte)(k + 3)); b.PutByte((byte)(k + 5)); b.PutString("city" + k);
                }
            });
            Assert.Equal(2, list.m_listPlayers.Count);
            InviteeInfo invitee = list.m_listPlayers[1];
            Assert.Equal(200u, invitee.m_nRoleID);
            Assert.Equal("n2", invitee.m_strRoleName);
            Assert.Equal(3, invitee.m_nRoleSex);
            Assert.Equal(52, invitee.m_nRoleLevel);
            Assert.Equal(5, invitee.m_nVIPLevel);
            Assert.Equal(7, invitee.m_nConstellation);
            Assert.Equal("city2", invitee.m_nCityName);
            Assert.Equal("n1", list.m_listPlayers[0].m_strRoleName);

            GameMsg_C2S_InvitePlayer invite = new GameMsg_C2S_InvitePlayer { mInviteType = ERoomInviteType.ERoomInviteType_Global };
            invite.mInviteList.AddRange(new uint[] { 100, 200 });
            core.SendMsgInviteePlayer(invite, m => got = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_InvitePlayer));
            // ERoomInviteType_Global goes out as byte 2, then a ushort count and each invitee as a
            // uint ID.
            Assert.Equal(2, read.GetByte());
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(100u, read.GetUInt());
            Assert.Equal(200u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // InvitePlayerRes byte 4 decodes as EInvitePlayerRes_TooManyInvitee.
            Assert.Equal(EInvitePlayerRes.EInvitePlayerRes_TooManyInvitee, Push<GameMsg_S2C_InvitePlayerRes>(GameMsgType.MSG_S2C_InvitePlayerRes, b => b.PutByte(4)).m_nRes);

            core.RegisterNotifyInviteeHandle(m => got = m);
            RoomInviterInfo inviter = Push<GameMsg_S2C_NotifyInvitee>(GameMsgType.MSG_S2C_NotifyInvitee, b =>
            {
                // Room type, uint room ID, uint extend, password, then a ushort count of inviters.
                // Each inviter is uint ID, name, sex byte and VIP byte.
                b.PutByte(4); b.PutUInt(7001); b.PutUInt(33); b.PutString("pw"); b.PutUShort(2);
                b.PutUInt(11); b.PutString("a"); b.PutByte(1); b.PutByte(6);
                b.PutUInt(22); b.PutString("b"); b.PutByte(0); b.PutByte(9);
            }).m_info;
            Assert.Equal(4, inviter.m_nRoomType);
            Assert.Equal(7001u, inviter.m_nRoomId);
            Assert.Equal(33u, inviter.m_nExtend);
            Assert.Equal("pw", inviter.m_sRoomPwd);
            Assert.Equal(2, inviter.m_listInfo.Count);
            Assert.Equal(11u, inviter.m_listInfo[0].m_nRoleId);
            Assert.Equal("b", inviter.m_listInfo[1].m_strName);
            Assert.Equal(0, inviter.m_listInfo[1].m_nSex);
            Assert.Equal(9, inviter.m_listInfo[1].m_nVIPLevel);
        }

        [Fact]
        public void MovesAndMoveTypeAreSentAndBroadcastsReachHandlers()
        {
            core.SendMsgPlayerMoveTo(new GameMsg_C2S_PlayerMoveTo { m_fPosX = 1.25f, m_fPosY = -2.5f, m_fPosZ = 3.75f });
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_PlayerMoveTo));
            // The move request is just the three position floats, X, Y and Z.
            Assert.Equal(1.25f, read.GetFloat());
            Assert.Equal(-2.5f, read.GetFloat());
            Assert.Equal(3.75f, read.GetFloat());
            Assert.Equal(0, read.remaining());
            core.RegisterNotifyPlayerMoveTo(m => got = m);
            // The broadcast adds the moving role's uint ID before the three floats.
            var move = Push<GameMsg_S2C_PlayerMoveTo>(GameMsgType.MSG_S2C_PlayerMoveTo, b => { b.PutUInt(31); b.PutFloat(4.5f); b.PutFloat(5.5f); b.PutFloat(-6.5f); });
            Assert.Equal(31u, move.m_nRoleID);
            Assert.Equal(new[] { 4.5f, 5.5f, -6.5f }, new[] { move.m_fPosX, move.m_fPosY, move.m_fPosZ });

            core.SendMsgChangeRoomMoveType(new GameMsg_C2S_ChangeRoomMoveType { m_nMoveType = ERoomMoveType.ERoomMoveType_Fly });
            // ERoomMoveType_Fly goes out as byte 2. In the broadcast below, byte 3 decodes as
            // Sprite.
            Assert.Equal(new byte[] { 2 }, Sent(GameMsgType.MSG_C2S_ChangeRoomMoveType).Body);
            core.RegisterNotifyChangeRoomMoveType(m => got = m);
            var moveType = Push<GameMsg_S2C_ChangeRoomMoveType>(GameMsgType.MSG_S2C_ChangeRoomMoveType, b => { b.PutUInt(32); b.PutByte(3); });
            Assert.Equal(32u, moveType.m_nRoleID);
            Assert.Equal(ERoomMoveType.ERoomMoveType_Sprite, moveType.m_nMoveType);
        }

        [Fact]
        public void DropSettingsAreSentAndResultAndDroppedStarsArrive()
        {
            core.SendMsgChangeDropSettings(new GameMsg_C2S_ChangeDropSettings { m_bDropStars = false, m_bDropStarSign = true }, m => got = m);
            // The drop-stars flag comes first and the star-sign flag second, so false and true
            // give {0, 1}.
            Assert.Equal(new byte[] { 0, 1 }, Sent(GameMsgType.MSG_C2S_ChangeDropSettings).Body);
            // ChangeDropSettingsRes byte 4 decodes as EChangeDropSettingsRes_NotEnoughApt.
            Assert.Equal(EChangeDropSettingsRes.EChangeDropSettingsRes_NotEnoughApt, Push<GameMsg_S2C_ChangeDropSettingsRes>(GameMsgType.MSG_S2C_ChangeDropSettingsRes, b => b.PutByte(4)).m_nRes);

            core.RegisterNotifyDropStar(m => got = m);
            var stars = Push<GameMsg_S2C_NotifyDropStars>(GameMsgType.MSG_S2C_NotifyDropStars, b =>
            {
                // A ushort count of 2, then each drop as uint item ID, uint count and signed int.
                // -3 checks that the last field keeps its sign.
                b.PutUShort(2); b.PutUInt(1001); b.PutUInt(2); b.PutInt(-3); b.PutUInt(1002); b.PutUInt(4); b.PutInt(5);
            });
            Assert.Equal(2, stars.m_listDropStars.Count);
            Assert.Equal(1001u, stars.m_listDropStars[0].m_nItemID);
            Assert.Equal(2u, stars.m_listDropStars[0].m_nCount);
            Assert.Equal(-3, stars.m_listDropStars[0].m_nMatune);
            Assert.Equal(1002u, stars.m_listDropStars[1].m_nItemID);
        }
    }
}
