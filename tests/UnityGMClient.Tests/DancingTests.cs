/*
 * Exercises the in-room dance flow of the client core: start requests, loading progress, round
 * scores, votes, effects, rewards, action cards, star-sign boss, position level, wedding start and
 * dance-party matching. Requests are checked byte by byte from the captured frame body. Server
 * messages are built with NetWriteBuffer and fed back through Push. Every registered callback
 * writes into the single got field, so Push clears it, sends the body, waits for it to be set and
 * asserts its runtime type. The raw bodies show multi-byte integers written little-endian.
 */
using System.Security.Cryptography;
using System.Text;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Dancing (CClientCore region RoomModule and the dance-party calls after it).
    /// </summary>
    public class DancingTests : ClientTestBase
    {
        /// <summary>
        /// Holds whatever the most recent callback received. It is typed object because handlers
        /// for many message types write to it.
        /// </summary>
        private object got;

        public DancingTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Clearing got first matters: otherwise the object from the previous step would satisfy
        /// the wait at once and IsType would test the old message.
        /// </summary>
        private T Push<T>(GameMsgType type, System.Action<NetWriteBuffer> write)
        {
            got = null;
            Reply(type, write, () => got != null);
            // IsType fails the test when a different message type arrived, and it returns got
            // already cast to T.
            return Assert.IsType<T>(got);
        }

        [Fact]
        public void StartRequestPreparingProgressAndSceneReachHandlers()
        {
            core.SendMsgRequestToStart(new GameMsg_C2S_RequestToStart(), m => got = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_RequestToStart).Body);
            // The failure reply is a single result byte, and 4 must decode to NotAllReady.
            Assert.Equal(ERequestToStartRes.ERequestToStartRes_NotAllReady, Push<GameMsg_S2C_RequestToStartFail>(GameMsgType.MSG_S2C_RequestToStartFail, b => b.PutByte(4)).m_nRes);

            core.RegisterNotifyDancePreparing(m => got = m);
            var preparing = Push<GameMsg_S2C_Preparing>(GameMsgType.MSG_S2C_Preparing, b =>
            {
                // Preparing body: int scene, byte music level, byte music mode, uint music id,
                // then the check-code string.
                b.PutInt(9); b.PutByte(2); b.PutByte(3); b.PutUInt(555); b.PutString("check");
            });
            Assert.Equal(9, preparing.m_info.m_nScene);
            Assert.Equal(2, preparing.m_info.m_nMusicLevel);
            Assert.Equal(3, preparing.m_info.m_nMusicMode);
            Assert.Equal(555u, preparing.m_info.m_nMusicID);
            Assert.Equal("check", preparing.m_strCheckCode);

            core.SendMsgPreparingProgress(new GameMsg_C2S_PreparingProgress { m_nRate = 80 });
            // The progress request is the rate alone, as one byte.
            Assert.Equal(new byte[] { 80 }, Sent(GameMsgType.MSG_C2S_PreparingProgress).Body);
            core.RegisterNotifyPreparingProgress(m => got = m);
            // Progress push: uint role id then byte rate.
            var progress = Push<GameMsg_S2C_PreparingProgress>(GameMsgType.MSG_S2C_PreparingProgress, b => { b.PutUInt(77); b.PutByte(60); });
            Assert.Equal(77u, progress.m_nRoleID);
            Assert.Equal(60, progress.m_nRate);

            core.SendMsgWaitToStart(new GameMsg_C2S_WaitToStart());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_WaitToStart).Body);
            core.RegisterNotifyEnterDancingScene(m => got = m);
            // EnterDancingScene carries a single bool, read into m_bVoteOpen.
            Assert.True(Push<GameMsg_S2C_EnterDancingScene>(GameMsgType.MSG_S2C_EnterDancingScene, b => b.PutBool(true)).m_bVoteOpen);
            core.RegisterNotifyStartDancing(m => got = m);
            // StartDancing has an empty body; only its delivery to the handler is checked.
            Push<GameMsg_S2C_StartDancing>(GameMsgType.MSG_S2C_StartDancing, b => { });
        }

        [Fact]
        public void VoteAndSignedRoundMarkAreSentAndBroadcastsReachHandlers()
        {
            core.SendMsgDancingVote(new GameMsg_C2S_DancingVote { m_nTargetRoleID = 4321 });
            // 4321 is 0x000010E1, so the uint target id is written little-endian as E1 10 00 00.
            Assert.Equal(new byte[] { 0xE1, 0x10, 0, 0 }, Sent(GameMsgType.MSG_C2S_DancingVote).Body);
            core.RegisterNotifyDancingVote(m => got = m);
            // The push carries 4322 rather than the 4321 just sent, so the value checked must come
            // from the reply body.
            Assert.Equal(4322u, Push<GameMsg_S2C_NotifyDancingVote>(GameMsgType.MSG_S2C_NotifyDancingVote, b => b.PutUInt(4322)).m_nUpdateRoleID);

            // m_strMD5Code is never written as itself; it only seeds the signature string checked
            // at the end of the body.
            GameMsg_C2S_SyncRoundMark mark = new GameMsg_C2S_SyncRoundMark { m_nRound = 3, m_nKeyRank = 2, m_nMark = 1500, m_bAllBurst = true, m_strMD5Code = "seed" };
            mark.m_lstRoundRank.Add(new RankMark { m_nNodeType = 1, m_nRank = 4, m_nStarItemID = -7, m_bBurst = true, isShowTime = false, nodeLevel = 6, skillID = 900 });
            mark.m_lstRoundRank.Add(new RankMark { m_nNodeType = 2, m_nRank = 5, m_nStarItemID = 321, m_bBurst = false, isShowTime = true, nodeLevel = 8, skillID = 901 });
            core.SendMsgReportRoundMark(mark);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_SyncRoundMark));
            // Body layout: ushort round, byte key rank, int mark, bool all-burst, ushort entry
            // count, then per entry byte node type, byte rank, int star item id, bool burst, bool
            // show-time, byte node level and uint skill id.
            Assert.Equal(3, read.GetUShort());
            Assert.Equal(2, read.GetByte());
            Assert.Equal(1500, read.GetInt());
            Assert.True(read.GetBool());
            Assert.Equal(2, read.GetUShort());
            foreach (RankMark r in mark.m_lstRoundRank)
            {
                Assert.Equal(r.m_nNodeType, read.GetByte());
                Assert.Equal(r.m_nRank, read.GetByte());
                Assert.Equal(r.m_nStarItemID, read.GetInt());
                Assert.Equal(r.m_bBurst, read.GetBool());
                Assert.Equal(r.isShowTime, read.GetBool());
                Assert.Equal(r.nodeLevel, read.GetByte());
                Assert.Equal(r.skillID, read.GetUInt());
            }
            // Signature input is the seed, then round, key rank, mark and all-burst as 1 or 0,
            // then each entry's seven fields in wire order with bools as 1 or 0; the entry count
            // is left out. Here it gives "seed321500114-710690025321018901": digits run together
            // with no separator, -7 keeps its minus sign, and only the field order fixes the
            // result.
            string signed = string.Concat("seed", 3, 2, 1500, 1, 1, 4, -7, 1, 0, 6, 900, 2, 5, 321, 0, 1, 8, 901);
            // The expected value is the lowercase hex of the MD5 over the ASCII bytes of that
            // string, sent as the last, prefixed string of the body.
            byte[] hash = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(signed));
            StringBuilder hex = new StringBuilder();
            foreach (byte h in hash) hex.Append(h.ToString("x2"));
            Assert.Equal(hex.ToString(), read.GetPerfixString());
            Assert.Equal(0, read.remaining());

            core.RegisterNotifySyncRoundMark(m => got = m);
            var synced = Push<GameMsg_S2C_SyncRoundMark>(GameMsgType.MSG_S2C_SyncRoundMark, b =>
            {
                // Server body: uint role id, ushort round, byte key rank, int mark and int current
                // combo; -60 checks that the mark is read as signed.
                b.PutUInt(88); b.PutUShort(4); b.PutByte(5); b.PutInt(-60); b.PutInt(70);
            });
            Assert.Equal(88u, synced.m_nRoleID);
            Assert.Equal(4, synced.m_nRound);
            Assert.Equal(5, synced.m_nKeyRank);
            Assert.Equal(-60, synced.m_nMark);
            Assert.Equal(70, synced.m_nCurCombo);
        }

        [Fact]
        public void RemoveAllRoomPushRegisterMsgStopsPushesButKeepsRequestCallbacks()
        {
            bool voted = false;
            // This handler is removed on the next line, so voted must stay false.
            core.RegisterNotifyDancingVote(m => voted = true);
            core.RemoveAllRoomPushRegisterMsg();
            // The vote frame is sent straight from the server without Reply, because no handler
            // should fire to end a wait. Its body is role id 1 as a little-endian uint.
            server.Send((ushort)GameMsgType.MSG_S2C_NotifyDancingVote, new byte[] { 1, 0, 0, 0 });

            // The request round trip that follows gives the client time to handle the earlier vote
            // frame before voted is checked. The reply reaching its callback shows that request
            // callbacks survive RemoveAllRoomPushRegisterMsg.
            core.SendMsgRequestToStart(new GameMsg_C2S_RequestToStart(), m => got = m);
            Sent(GameMsgType.MSG_C2S_RequestToStart);
            Push<GameMsg_S2C_RequestToStartFail>(GameMsgType.MSG_S2C_RequestToStartFail, b => b.PutByte(4));
            Assert.False(voted);
        }

        [Fact]
        public void EffectsEndRewardQuitHalfwayAndKickReachHandlers()
        {
            core.SendMsgUpdateEffect(new GameMsg_C2S_UpdateEffect { m_nEffectLv = 7 });
            // The effect request is the level alone, as one byte.
            Assert.Equal(new byte[] { 7 }, Sent(GameMsgType.MSG_C2S_UpdateEffect).Body);
            core.RegisterNotifyUpdateEffect(m => got = m);
            // Effect push: uint role id then byte level.
            var effect = Push<GameMsg_S2C_UpdateEffect>(GameMsgType.MSG_S2C_UpdateEffect, b => { b.PutUInt(90); b.PutByte(8); });
            Assert.Equal(90u, effect.m_nRoleID);
            Assert.Equal(8, effect.m_nEffectLv);

            core.SendMsgWaitToEnd(new GameMsg_C2S_WaitToEnd());
            // The wait-to-end request carries no fields.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_WaitToEnd).Body);
            core.RegisterNotifyDancingReward(m => got = m);
            var reward = Push<GameMsg_S2C_DancingReward>(GameMsgType.MSG_S2C_DancingReward, b =>
            {
                // Reward body: byte type (2 decodes to Sprite), ushort count, then per item uint
                // item id, uint count and an int read into m_nMatune; -13 checks that the last
                // field is signed.
                b.PutByte(2); b.PutUShort(2); b.PutUInt(11); b.PutUInt(12); b.PutInt(-13); b.PutUInt(21); b.PutUInt(22); b.PutInt(23);
            });
            Assert.Equal(EDancingRewardType.EDancingRewardType_Sprite, reward.m_nType);
            Assert.Equal(2, reward.m_listItems.Count);
            Assert.Equal(new[] { 11u, 12u }, new[] { reward.m_listItems[0].m_nItemID, reward.m_listItems[0].m_nCount });
            Assert.Equal(-13, reward.m_listItems[0].m_nMatune);
            Assert.Equal(23, reward.m_listItems[1].m_nMatune);

            core.RegisterNotifyEndDancing(m => got = m);
            var end = Push<GameMsg_S2C_EndDancing>(GameMsgType.MSG_S2C_EndDancing, b =>
            {
                // Each result is uint role id, byte place, byte grade, then eleven uints from mark
                // to daily gold.
                b.PutUShort(2);
                for (uint k = 100; k <= 200; k += 100)
                {
                    b.PutUInt(k); b.PutByte((byte)(k + 1)); b.PutByte((byte)(k + 2));
                    // Each field is written as k plus its position, so for k = 200 the fields read
                    // 200 through 213. Any field decoded out of order breaks the array compare
                    // below.
                    for (int i = 3; i <= 13; i++) b.PutUInt(k + (uint)i);
                }
            });
            Assert.Equal(2, end.m_listResult.Count);
            DancingResult r = end.m_listResult[1];
            Assert.Equal(new long[] { 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213 }, new long[]
            {
                r.m_nRoleID, r.m_nPlace, r.m_nGrade, r.m_nMark, r.m_nExp, r.m_nGold, r.m_nPerfect, r.m_nGreat,
                r.m_nCool, r.m_nBad, r.m_nMiss, r.m_nMaxCombo, r.m_nDailyExp, r.m_nDailyGold
            });
            // The first entry is checked too, which shows both results were decoded in list order.
            Assert.Equal(100u, end.m_listResult[0].m_nRoleID);

            core.SendMsgQuitHalfway(new GameMsg_C2S_QuitHalfway());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_QuitHalfway).Body);
            core.RegisterNotifyQuitHalfway(m => got = m);
            // QuitHalfway is a single uint role id in both directions of the check: an empty
            // request and a uint push.
            Assert.Equal(91u, Push<GameMsg_S2C_QuitHalfway>(GameMsgType.MSG_S2C_QuitHalfway, b => b.PutUInt(91)).m_nRoleID);

            core.RegisterNotifyDancingKick(m => got = m);
            // Kick body: ushort count followed by that many uint player ids.
            var kick = Push<GameMsg_S2C_NotifyDancingKick>(GameMsgType.MSG_S2C_NotifyDancingKick, b => { b.PutUShort(2); b.PutUInt(92); b.PutUInt(93); });
            Assert.Equal(new[] { 92u, 93u }, kick.m_listPlayers);
        }

        [Fact]
        public void ActionCardsAreSentAndRepliesAndPushesReachHandlers()
        {
            core.SendMsgRoomExecAniCard(new GameMsg_C2S_ExecuteAction { m_nAniCardID = 501, m_nTargetRoleID = 502 }, m => got = m);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_ExecuteAction));
            // ExecuteAction body is the uint card id then the uint target role id, with nothing
            // after.
            Assert.Equal(501u, read.GetUInt());
            Assert.Equal(502u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // The result byte 6 must decode to TargetInAction.
            Assert.Equal(EExecuteActionRes.EExecuteActionRes_TargetInAction, Push<GameMsg_S2C_ExecuteActionRes>(GameMsgType.MSG_S2C_ExecuteActionRes, b => b.PutByte(6)).m_nRes);

            core.RegPushMsgRoomNotifyExecAniCard(m => got = m);
            // Notify body: uint role id, uint target role id and uint action id, gathered in
            // m_action.
            ExecuteActionInfo started = Push<GameMsg_S2C_NotifyExecuteAction>(GameMsgType.MSG_S2C_NotifyExecuteAction, b => { b.PutUInt(1); b.PutUInt(2); b.PutUInt(3); }).m_action;
            Assert.Equal(new uint[] { 1, 2, 3 }, new[] { started.m_nRoleID, started.m_nTargetRoleID, started.m_nActionID });

            core.RegPushMsgRecvAniCardInvite(m => got = m);
            // Invite push: uint card id then uint inviter id.
            var invite = Push<GameMsg_S2C_NotifyActionInvitee>(GameMsgType.MSG_S2C_NotifyActionInvitee, b => { b.PutUInt(503); b.PutUInt(504); });
            Assert.Equal(503u, invite.m_nAniCardID);
            Assert.Equal(504u, invite.m_nInviter);

            core.SendMsgRecvAniCardInviteRes(new GameMsg_C2S_ActionInviteeResponse { m_nActionID = 503, m_nInviter = 504, m_bAccept = true }, m => got = m);
            read = Read(Sent(GameMsgType.MSG_C2S_ActionInviteeResponse));
            // Response body: uint action id, uint inviter id and bool accept.
            Assert.Equal(503u, read.GetUInt());
            Assert.Equal(504u, read.GetUInt());
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());
            // The result byte 4 must decode to Timeout.
            Assert.Equal(EActionInviteeResponseRes.EActionInviteeResponseRes_Timeout, Push<GameMsg_S2C_ActionInviteeResponseRes>(GameMsgType.MSG_S2C_ActionInviteeResponseRes, b => b.PutByte(4)).m_nRes);

            core.SendMsgRoomRemoveAniCard(new GameMsg_C2S_EndAction());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_EndAction).Body);
            core.RegPushMsgRemoveAniCard(m => got = m);
            // The end-action notice uses the same three-uint layout as the start notice.
            ExecuteActionInfo ended = Push<GameMsg_S2C_NotifyEndAction>(GameMsgType.MSG_S2C_NotifyEndAction, b => { b.PutUInt(4); b.PutUInt(5); b.PutUInt(6); }).m_action;
            Assert.Equal(new uint[] { 4, 5, 6 }, new[] { ended.m_nRoleID, ended.m_nTargetRoleID, ended.m_nActionID });
        }

        [Fact]
        public void TargetResultAndBossRoundMarksReachHandlers()
        {
            core.RegisterNotifyDancingTargetResult(m => got = m);
            // Target result is a single bool, read into m_bOverTarget.
            Assert.True(Push<GameMsg_S2C_DancingTargetResult>(GameMsgType.MSG_S2C_DancingTargetResult, b => b.PutBool(true)).m_bOverTarget);

            core.RegPushMsgRoomBossRoundMarkInfoHandle(m => got = m);
            var boss = Push<GameMsg_S2C_SyncStarSignBossInfo>(GameMsgType.MSG_S2C_SyncStarSignBossInfo, b =>
            {
                // Boss body: ushort count, then per entry byte rank, uint skill id and byte node
                // level; after the list comes a byte reward rate of 50.
                b.PutUShort(2); b.PutByte(1); b.PutUInt(601); b.PutByte(2); b.PutByte(3); b.PutUInt(602); b.PutByte(4); b.PutByte(50);
            });
            Assert.Equal(2, boss.listRankMark.Count);
            Assert.Equal(1, boss.listRankMark[0].m_nRank);
            Assert.Equal(601u, boss.listRankMark[0].m_nSkillID);
            Assert.Equal(2, boss.listRankMark[0].m_nNodeLevel);
            Assert.Equal(602u, boss.listRankMark[1].m_nSkillID);
            Assert.Equal(50, boss.m_nRewardRate);
        }

        [Fact]
        public void StarSignBossPositionLevelAndWeddingStartRoundTrip()
        {
            core.SendMsgChangeStarSignBoss(new GameMsg_C2S_ChangeStarSignBoss { m_nBossID = 12 }, m => got = m);
            // The boss request is the boss id as one byte.
            Assert.Equal(new byte[] { 12 }, Sent(GameMsgType.MSG_C2S_ChangeStarSignBoss).Body);
            // The failure reply is a single uint message code, and the success push a single byte
            // boss id.
            Assert.Equal(70001u, Push<GameMsg_S2C_ChangeStarSignBossFail>(GameMsgType.MSG_S2C_ChangeStarSignBossFail, b => b.PutUInt(70001)).m_nMsgCode);
            core.RegNotifyStarSignBossSuc(m => got = m);
            Assert.Equal(13, Push<GameMsg_S2C_ChangeStarSignBossSuc>(GameMsgType.MSG_S2C_ChangeStarSignBossSuc, b => b.PutByte(13)).m_nBossID);

            core.SendMsgChangeRoomRolePosLevel(new GameMsg_C2S_ChangeRoomRolePosLevel { m_nPos = -4, m_bUp = true }, m => got = m);
            // -4 as a little-endian short is FC FF, followed by 1 for m_bUp true, so the position
            // is sent signed in two bytes.
            Assert.Equal(new byte[] { 0xFC, 0xFF, 1 }, Sent(GameMsgType.MSG_C2S_ChangeRoomRolePosLevel).Body);
            Assert.Equal(70002u, Push<GameMsg_S2C_ChangeRoomRolePosLevelFail>(GameMsgType.MSG_S2C_ChangeRoomRolePosLevelFail, b => b.PutUInt(70002)).m_nError);
            core.RegNotifyChangeRoomRolePosLevelSuc(m => got = m);
            // Success push: short old position then short new position; -3 checks the signed read.
            var level = Push<GameMsg_S2C_ChangeRoomRolePosLevelSuc>(GameMsgType.MSG_S2C_ChangeRoomRolePosLevelSuc, b => { b.PutShort(4); b.PutShort(-3); });
            Assert.Equal(4, level.m_nOldPos);
            Assert.Equal(-3, level.m_nNewPos);

            core.SendMsgStartWedding(new GameMsg_C2S_StartWedding(), m => got = m);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_StartWedding).Body);
            // The wedding request is empty; the failure reply is one uint error and the success
            // push one uint read into marryData.
            Assert.Equal(70003u, Push<GameMsg_S2C_StartWeddingFail>(GameMsgType.MSG_S2C_StartWeddingFail, b => b.PutUInt(70003)).m_nError);
            core.RegNotifyStartWeddingSuc(m => got = m);
            Assert.Equal(20240601u, Push<GameMsg_S2C_StartWeddingSuc>(GameMsgType.MSG_S2C_StartWeddingSuc, b => b.PutUInt(20240601)).marryData);
        }

        [Fact]
        public void DancePartyMatchingIsAppliedCancelledAndMatchReachesHandler()
        {
            // Apply and cancel take no argument and send empty bodies.
            core.SendMsgMatchDanPartyPlayer();
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DancePartyApplyMatch).Body);
            core.SendMsgCancelMatchDanPartyPlayer();
            Assert.Empty(Sent(GameMsgType.MSG_C2S_DancePartyCancelMatch).Body);

            core.PushMsgMatchDanPartyPlayerSucHandle(m => got = m);
            var match = Push<GameMsg_S2C_DancePartyPrepareMatch>(GameMsgType.MSG_S2C_DancePartyPrepareMatch, b =>
            {
                // The prepare-match body starts with the room info written by
                // RoomTests.PutRoomInfo; the 7001 id and the 400 position state asserted below
                // come from that helper.
                RoomTests.PutRoomInfo(b);
                // After the room come byte scene, short music id (-300 checks it is signed), byte
                // mode, byte level and the check-key string.
                b.PutByte(14); b.PutShort(-300); b.PutByte(15); b.PutByte(16); b.PutString("key");
            });
            Assert.Equal(7001u, match.m_RoomInfo.m_nID);
            Assert.Equal(400u, match.m_RoomInfo.m_dicPosState[4]);
            Assert.Equal(14, match.m_chPlayScene);
            Assert.Equal(-300, match.m_nPlayMusic);
            Assert.Equal(15, match.m_chPlayMode);
            Assert.Equal(16, match.m_chPlayLevel);
            Assert.Equal("key", match.m_strCheckKey);
        }
    }
}
