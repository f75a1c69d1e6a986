/*
 * Tests the couple messages: singles list, requests and love letters, separation, divorce, couple
 * info and its pushes, rings, the wedding room, couple actions, and the diary. Strings the server
 * sends are mostly written with PutUTF8, the zero-terminated form. The ring and wedding-room
 * pushes use PutString instead, and client strings are read back with GetPerfixString. Shared
 * helpers write a couple record and a diary in decoder order with distinct values, so a shifted
 * field fails its assert. Push callbacks are registered before the Reply that delivers them, and a
 * captured variable is cleared when a second delivery of the same type is awaited.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Singles list, couple request and love letters, separation, divorce, couple info and
    /// pushes, wedding room, couple actions, couple diary.
    /// </summary>
    public class CoupleTests : ClientTestBase
    {
        /// <summary>
        /// Each test starts connected, in a new instance with a fresh client.
        /// </summary>
        public CoupleTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Layout: record index, male ID, female ID, sex byte, signed intimacy, couple date,
        /// marriage date, four zero-terminated strings, then a trailing uint that nothing asserts.
        /// GetCoupleInfoResult reads its diary straight after that uint, so dropping it misaligns
        /// the diary.
        /// </summary>
        private static void PutCoupleInfo(NetWriteBuffer b, uint dbIndex)
        {
            b.PutUInt(dbIndex); b.PutUInt(101); b.PutUInt(202); b.PutByte(2);
            // The negative intimacy checks that the field is decoded as a signed int.
            b.PutInt(-7); b.PutUInt(3003); b.PutUInt(4004);
            PutUTF8(b, "Romeo"); PutUTF8(b, "Juliet"); PutUTF8(b, "forever"); PutUTF8(b, "always");
            b.PutUInt(5005);
        }

        private static void AssertCoupleInfo(CCoupleInfo info, uint dbIndex)
        {
            Assert.Equal(dbIndex, info.m_nDBIndexID);
            Assert.Equal(101u, info.m_nMaleID);
            Assert.Equal(202u, info.m_nFemaleID);
            Assert.Equal(2, info.m_nCoupleSex);
            Assert.Equal(-7, info.m_nIntimacy);
            Assert.Equal(3003u, info.m_nCoupleDate);
            Assert.Equal(4004u, info.m_nMarriageDate);
            Assert.Equal("Romeo", info.m_strMaleName);
            Assert.Equal("Juliet", info.m_strFemaleName);
            Assert.Equal("forever", info.m_strMaleDeclaration);
            Assert.Equal("always", info.m_strFemaleDeclaration);
        }

        private static void PutDiary(NetWriteBuffer b)
        {
            // The diary is four uints: check-in count, male and female check-in times, accumulated
            // intimacy.
            b.PutUInt(11); b.PutUInt(22); b.PutUInt(33); b.PutUInt(44);
        }

        private static void AssertDiary(CoupleDiary diary)
        {
            Assert.Equal(11u, diary.m_nCheckInCount);
            Assert.Equal(22u, diary.m_nMaleCheckInTime);
            Assert.Equal(33u, diary.m_nFemaleCheckInTime);
            Assert.Equal(44u, diary.m_nAccumIntimacy);
        }

        [Fact]
        public void SinglesListIsRequestedAndDecoded()
        {
            GameMSG_S2C_RequestSingleListResult result = null;
            // The singles request has an empty body, checked on the next line.
            core.SendMsg_Couple_RequestSingleList(msg => result = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_RequestSingleList).Body);

            Reply(GameMsgType.MSG_S2C_RequestSingleListResult, b =>
            {
                // The error string comes before the list, then a ushort entry count of 2.
                PutUTF8(b, "busy");
                b.PutUShort(2);
                for (uint i = 1; i <= 2; i++)
                {
                    // Each field is derived from i, so entry 2 gives role 72, sex 2, constellation
                    // 7, model 10, level 32, line -2, group 902 and VIP 4. These are the values
                    // asserted on index 1.
                    b.PutUInt(70 + i); b.PutByte((byte)i); b.PutByte((byte)(5 + i)); b.PutByte((byte)(8 + i));
                    b.PutUShort((ushort)(30 + i)); b.PutInt(-2); b.PutUInt(900 + i); b.PutByte(4);
                    PutUTF8(b, "name" + i); PutUTF8(b, "group" + i); PutUTF8(b, "city" + i);
                }
            }, () => result != null);
            Assert.Equal("busy", result.m_strError);
            Assert.Equal(2, result.m_listSingles.Count);
            // Checking the second entry shows the first was consumed with exactly its own bytes.
            CSinglesInfo single = result.m_listSingles[1];
            Assert.Equal(72u, single.m_nRoleID);
            Assert.Equal(2, single.m_nSex);
            Assert.Equal(7, single.m_nConstellation);
            Assert.Equal(10, single.m_nModelID);
            Assert.Equal(32, single.m_nLevel);
            Assert.Equal(-2, single.m_nCurLine);
            Assert.Equal(902u, single.m_nDanceGroupID);
            Assert.Equal(4, single.m_nVIPLevel);
            Assert.Equal("name2", single.m_strRoleName);
            Assert.Equal("group2", single.m_strDanceGroupName);
            Assert.Equal("city2", single.m_strCity);
        }

        [Fact]
        public void CoupleRequestAndLoveLetterRoundTrips()
        {
            GameMSG_S2C_SendCoupleRequestSuc suc = null;
            GameMsg_S2C_SendCoupleRequestFail fail = null;
            // Sends target 77, confession type 3 and the text; the success and failure callbacks
            // are both held for this request.
            core.SendMsg_Couple_SendCoupleRequest(77, 3, "be mine", msg => suc = msg, msg => fail = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_SendCoupleRequest));
            Assert.Equal(77u, read.GetUInt());
            Assert.Equal(3, read.GetByte());
            Assert.Equal("be mine", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            // Success carries an empty body; failure carries one error string. Each fires its own
            // callback.
            Reply(GameMsgType.MSG_S2C_SendCoupleRequestSuc, b => { }, () => suc != null);
            Reply(GameMsgType.MSG_S2C_SendCoupleRequestFail, b => PutUTF8(b, "taken"), () => fail != null);
            Assert.Equal("taken", fail.m_strError);

            GameMsg_S2C_ReceiveCoupleRequest received = null;
            core.RegMsg_Couple_ReceiveCoupleRequest(msg => received = msg);
            Reply(GameMsgType.MSG_S2C_ReceiveCoupleRequest, b =>
            {
                b.PutUInt(88); PutUTF8(b, "Juliet"); b.PutByte(5); PutUTF8(b, "yes?");
            }, () => received != null);
            Assert.Equal(88u, received.m_nSenderID);
            Assert.Equal("Juliet", received.m_strSenderName);
            Assert.Equal(5, received.m_nConfessionType);
            Assert.Equal("yes?", received.m_strConfession);

            GameMSG_S2C_LoveLetterReply reply = null, processed = null;
            core.RegMsg_Couple_LoveLetterReply(msg => reply = msg);
            // The reply push was registered first, and ProcessLoveLetter adds its own callback for
            // the same message type.
            core.SendMsg_Couple_ProcessLoveLetter(88, true, msg => processed = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_ProcessLoveLetter));
            Assert.Equal(88u, read.GetUInt());
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_LoveLetterReply, b =>
            {
                // Sender 88, target 99, accepted, an empty error string, then a full couple
                // record.
                b.PutUInt(88); b.PutUInt(99); b.PutBool(true); PutUTF8(b, ""); PutCoupleInfo(b, 66);
            }, () => processed != null);
            // Assert.Same shows one decoded object is handed to both callbacks.
            Assert.Same(reply, processed);
            Assert.Equal(88u, reply.m_replyLoveLetter.m_nSenderID);
            Assert.Equal(99u, reply.m_replyLoveLetter.m_nTargetID);
            Assert.True(reply.m_replyLoveLetter.m_bAccept);
            AssertCoupleInfo(reply.m_replyLoveLetter.m_CoupleInfo, 66);

            // An accepted letter with an error carries no couple record.
            processed = null;
            Reply(GameMsgType.MSG_S2C_LoveLetterReply, b =>
            {
                b.PutUInt(88); b.PutUInt(99); b.PutBool(true); PutUTF8(b, "expired");
            }, () => processed != null);
            Assert.Equal("expired", processed.m_replyLoveLetter.m_strError);
            Assert.Null(processed.m_replyLoveLetter.m_CoupleInfo);
        }

        [Fact]
        public void SeparationRequestRepliesAndNotice()
        {
            GameMsg_S2C_CoupleSeparateRequestSuc suc = null;
            GameMsg_S2C_CoupleSeparateRequestFail fail = null;
            GameMsg_S2C_NotifydHasBeenSeparated notice = null;
            core.RegMsg_Couple_NotifySeparated(msg => notice = msg);
            // The separation request carries only the partner ID, 202.
            core.SendMsg_Couple_CoupleSeparateRequest(202, msg => suc = msg, msg => fail = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_CoupleSeparateRequest));
            Assert.Equal(202u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_CoupleSeparateRequestSuc, b => { }, () => suc != null);
            Reply(GameMsgType.MSG_S2C_CoupleSeparateRequestFail, b => PutUTF8(b, "not a couple"), () => fail != null);
            Assert.Equal("not a couple", fail.m_strError);
            // The notice is a uint followed by a zero-terminated string.
            Reply(GameMsgType.MSG_S2C_NotifyHasBeenSeparated, b => { b.PutUInt(303); PutUTF8(b, "Paris"); }, () => notice != null);
            Assert.Equal(303u, notice.m_nSeparatedBy);
            Assert.Equal("Paris", notice.m_strSeparatedBy);
        }

        [Fact]
        public void DivorceRequestReplyAndNotice()
        {
            GameMsg_S2C_ApplyForDivorceRes result = null;
            GameMsg_S2C_NotifyDivorced notice = null;
            core.RegMsg_NotifyDivorced(msg => notice = msg);
            // The divorce request has an empty body; its result is one uint.
            core.SendMsg_ApplyForDivorce(msg => result = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_ApplyForDivorce).Body);

            Reply(GameMsgType.MSG_S2C_ApplyForDivorceRes, b => b.PutUInt(12), () => result != null);
            Assert.Equal(12u, result.m_nRes);
            // The divorced notice has an empty body, and only its arrival is checked.
            Reply(GameMsgType.MSG_S2C_NotifyDivorced, b => { }, () => notice != null);
        }

        [Fact]
        public void CoupleInfoIsRequestedAndDecoded()
        {
            GameMSG_S2C_GetCoupleInfoResult result = null;
            core.SendMsg_Couple_GetCoupleInfo(101, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_GetCoupleInfo));
            Assert.Equal(101u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            // A couple record followed directly by the diary.
            Reply(GameMsgType.MSG_S2C_GetCoupleInfoResult, b => { PutCoupleInfo(b, 55); PutDiary(b); }, () => result != null);
            AssertCoupleInfo(result.m_coupleInfo, 55);
            AssertDiary(result.m_coupleDiary);

            // No callback is passed, so only the outgoing frame is checked: record index, then a
            // length-prefixed declaration.
            core.SendMsg_Couple_ChangeLoveDeclaration(55, "true love");
            read = Read(Sent(GameMsgType.MSG_C2S_ChangeLoveDeclaration));
            Assert.Equal(55u, read.GetUInt());
            Assert.Equal("true love", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
        }

        [Fact]
        public void CouplePushesReachTheirHandlers()
        {
            GameMSG_S2C_UpdateCoupleIntimacy intimacy = null;
            GameMSG_S2C_UpdateCoupleName name = null;
            GameMSG_S2C_NotifyChangeLoveDeclaration declaration = null;
            GameMSG_S2C_PushCoupleInfo info = null;
            GameMsg_S2C_SyncUsedRing rings = null;
            GameMsg_S2C_NotifyCreateWeddingRoom room = null;
            core.RegMsg_Couple_UpdateCoupleIntimacy(msg => intimacy = msg);
            core.RegMsg_Couple_UpdateCoupleName(msg => name = msg);
            core.RegMsg_Couple_NotifyChangeLoveDeclaration(msg => declaration = msg);
            core.RegMsg_Couple_PushCoupleInfo(msg => info = msg);
            core.RegMsg_Couple_PushUsedRing(msg => rings = msg);
            core.RegMsg_NotifyCreateWeddingRoom(msg => room = msg);

            Reply(GameMsgType.MSG_S2C_UpdateCoupleIntimacy, b => b.PutUInt(4321), () => intimacy != null);
            Assert.Equal(4321u, intimacy.m_nIntimacy);
            Reply(GameMsgType.MSG_S2C_UpdateCoupleName, b => PutUTF8(b, "Romy"), () => name != null);
            Assert.Equal("Romy", name.m_strNewName);
            Reply(GameMsgType.MSG_S2C_NotifyChangeLoveDeclaration, b => { b.PutUInt(55); b.PutUInt(202); PutUTF8(b, "mine"); }, () => declaration != null);
            Assert.Equal(55u, declaration.m_nDBIndexID);
            Assert.Equal(202u, declaration.m_nRoleID);
            Assert.Equal("mine", declaration.m_strLoveDeclaration);

            // A true flag is followed by a record; with false the body ends and m_coupleInfo stays
            // null.
            Reply(GameMsgType.MSG_S2C_PushCoupleInfo, b => { b.PutBool(true); PutCoupleInfo(b, 44); }, () => info != null);
            Assert.True(info.m_haveCouple);
            AssertCoupleInfo(info.m_coupleInfo, 44);
            // Cleared so the pump waits for the second push of the same type.
            info = null;
            Reply(GameMsgType.MSG_S2C_PushCoupleInfo, b => b.PutBool(false), () => info != null);
            Assert.False(info.m_haveCouple);
            Assert.Null(info.m_coupleInfo);

            Reply(GameMsgType.MSG_S2C_SyncUsedRing, b =>
            {
                b.PutUShort(2);
                // Ring item IDs are Int64; 0x123456789A needs more than 32 bits and -5 checks the
                // sign. Names here use PutString, not PutUTF8.
                b.PutInt64(0x123456789AL); b.PutUInt(101); b.PutString("Romeo");
                b.PutInt64(-5L); b.PutUInt(202); b.PutString("Juliet");
            }, () => rings != null);
            Assert.Equal(2, rings.m_listRing.Count);
            Assert.Equal(0x123456789AL, rings.m_listRing[0].m_nItemID);
            Assert.Equal(-5L, rings.m_listRing[1].m_nItemID);
            Assert.Equal(202u, rings.m_listRing[1].m_nCoupleID);
            Assert.Equal("Juliet", rings.m_listRing[1].m_strCoupleName);

            // Room ID then a PutString password.
            Reply(GameMsgType.MSG_S2C_NotifyCreateWeddingRoom, b => { b.PutUInt(8080); b.PutString("rings"); }, () => room != null);
            Assert.Equal(8080u, room.m_nRoomID);
            Assert.Equal("rings", room.m_strPassword);
        }

        [Fact]
        public void CoupleActionsSyncRemoveAndChangeState()
        {
            GameMsg_S2C_CoupleAction_Sync sync = null;
            GameMsg_S2C_CoupleAction_Remove remove = null;
            GameMsg_S2C_CoupleAction_ChangeStateRes result = null;
            core.RegMsg_SyncCoupleAction(msg => sync = msg);
            core.RegMsg_RemoveCoupleAction(msg => remove = msg);

            Reply(GameMsgType.GameMsg_S2C_CoupleAction_Sync, b =>
            {
                // Count 2, then per action an ID, a used flag and an expiry time.
                b.PutUShort(2);
                b.PutUInt(7); b.PutBool(false); b.PutUInt(1000);
                b.PutUInt(8); b.PutBool(true); b.PutUInt(2000);
            }, () => sync != null);
            Assert.Equal(2, sync.m_listActions.Count);
            Assert.Equal(7u, sync.m_listActions[0].m_nID);
            Assert.False(sync.m_listActions[0].m_bUsed);
            Assert.Equal(8u, sync.m_listActions[1].m_nID);
            Assert.True(sync.m_listActions[1].m_bUsed);
            Assert.Equal(2000u, sync.m_listActions[1].m_nExpiredTime);

            // The removal list is a ushort count followed by uint IDs, compared in order as an
            // array.
            Reply(GameMsgType.GameMsg_S2C_CoupleAction_Remove, b => { b.PutUShort(2); b.PutUInt(7); b.PutUInt(8); }, () => remove != null);
            Assert.Equal(new uint[] { 7, 8 }, remove.m_setIDs);

            // The state change sends action ID 8 and the new flag; the result is one uint code.
            core.SendMsg_ChangeCoupleActionState(8, true, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.GameMsg_C2S_CoupleAction_ChangeState));
            Assert.Equal(8u, read.GetUInt());
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.GameMsg_S2C_CoupleAction_ChangeStateRes, b => b.PutUInt(17), () => result != null);
            Assert.Equal(17u, result.m_nMsgCode);
        }

        [Fact]
        public void CoupleDiaryCheckInPublishAndSync()
        {
            GameMsg_S2C_CoupleDiary_CheckInRes checkIn = null;
            GameMsg_S2C_CoupleDiary_PublishRes publish = null;
            GameMsg_S2C_CoupleDiary_SynInfo sync = null;
            core.RegMsg_NotifyCoupleDiary_CheckIn(msg => checkIn = msg);
            core.RegMsgCoupleDiarySynInfo(msg => sync = msg);

            // The diary check-in takes no callback; its result arrives through the handler
            // registered above.
            core.SendMsg_CoupleDiary_CheckIn();
            Assert.Empty(Sent(GameMsgType.MSG_C2S_CoupleDiary_CheckIn).Body);
            Reply(GameMsgType.MSG_S2C_CoupleDiary_CheckInRes, b =>
            {
                // Code, role ID, check-in time, check-in count, accumulated intimacy; the time
                // lands in m_bCheckInTime as a uint.
                b.PutUInt(1); b.PutUInt(101); b.PutUInt(1234); b.PutUInt(9); b.PutUInt(450);
            }, () => checkIn != null);
            Assert.Equal(1u, checkIn.m_nMsgCode);
            Assert.Equal(101u, checkIn.m_nRoleID);
            Assert.Equal(1234u, checkIn.m_bCheckInTime);
            Assert.Equal(9u, checkIn.m_nCheckInCount);
            Assert.Equal(450u, checkIn.m_nAccumIntimacy);

            core.SendMsg_CoupleDiary_Publish(msg => publish = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_CoupleDiary_Publish).Body);
            // The publish result is a uint code followed by a byte count.
            Reply(GameMsgType.MSG_S2C_CoupleDiary_PublishRes, b => { b.PutUInt(2); b.PutByte(3); }, () => publish != null);
            Assert.Equal(2u, publish.m_nMsgCode);
            Assert.Equal(3, publish.m_nPublishCount);

            // A publish-count byte comes before the diary, which decodes into m_coupleDairy.
            Reply(GameMsgType.MSG_S2C_CoupleDiary_SynInfo, b => { b.PutByte(6); PutDiary(b); }, () => sync != null);
            Assert.Equal(6, sync.m_nPublishCount);
            AssertDiary(sync.m_coupleDairy);
        }
    }
}
