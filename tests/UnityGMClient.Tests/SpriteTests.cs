/*
 * Exercises the sprite messages of the client core against hand-built bytes. For each request it
 * reads the queued body back field by field and requires remaining() to reach 0. For each response
 * or push it writes a server body with Reply and checks the decoded fields. Result bytes are
 * asserted against named enum members, so each test also fixes the numeric value behind the
 * members it uses. Lists are sent with a ushort count before their items, and several results
 * carry extra fields after the result byte. Each test starts from a client connected in the
 * constructor.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Sprites: sync, summon, carry, rename, feed, level up, evolve, hatch, exchange,
    /// magic arrays, carry skills, catching games, star skills.
    /// </summary>
    public class SpriteTests : ClientTestBase
    {
        /// <summary>
        /// Runs once per test, because xUnit makes a new instance for each test method.
        /// </summary>
        public SpriteTests()
        {
            ConnectClient();
        }

        [Fact]
        public void SyncSelfSpritesPushReachesHandler()
        {
            GameMsg_S2C_Sprite_SyncSelfSprites sync = null;
            // Self-sprite sync is a push, so the handler is registered before Reply delivers the
            // body.
            core.RegPushMsgSpriteSelfSprites(msg => sync = msg);
            Reply(GameMsgType.MSG_S2C_Sprite_SyncSelfSprites, b =>
            {
                // Body is a ushort count, then for each sprite: string id, uint type id, byte
                // state, string name, ushort level, uint exp and ushort satiety. The second entry
                // is checked field by field; the first is checked only by its id.
                b.PutUShort(2);
                b.PutString("sp-1"); b.PutUInt(11); b.PutByte(1); b.PutString("Kitty"); b.PutUShort(5); b.PutUInt(500); b.PutUShort(50);
                b.PutString("sp-2"); b.PutUInt(22); b.PutByte(2); b.PutString("Puff"); b.PutUShort(6); b.PutUInt(600); b.PutUShort(60);
            }, () => sync != null);
            Assert.Equal(2, sync.m_vectSprites.Count);
            Assert.Equal("sp-1", sync.m_vectSprites[0].m_strID);
            SpriteBase s = sync.m_vectSprites[1];
            Assert.Equal("sp-2", s.m_strID);
            Assert.Equal(22u, s.m_nTypeID);
            Assert.Equal(2, s.m_nState);
            Assert.Equal("Puff", s.m_strName);
            Assert.Equal(6, s.m_nLevel);
            Assert.Equal(600u, s.m_nExp);
            Assert.Equal(60, s.m_nSatiety);
        }

        [Fact]
        public void SummonCarryAndRenameRoundTrip()
        {
            GameMsg_S2C_Sprite_SummonRes summon = null;
            // The summon request body is only the uint type id, 70001.
            core.SendMsgSpriteSummon(new GameMsg_C2S_Sprite_Summon { m_nTypeID = 70001 }, msg => summon = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_Summon));
            Assert.Equal(70001u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // The reply is a single result byte, and the test expects 3 to decode to ESSRes_已携带.
            Reply(GameMsgType.MSG_S2C_Sprite_SummonRes, b => b.PutByte(3), () => summon != null);
            Assert.Equal(ESpriteSummonRes.ESSRes_已携带, summon.m_nRes);

            GameMsg_S2C_Sprite_ChangeCarriedRes carried = null;
            // The change-carried request sends only the replacement sprite id, read back with
            // GetPerfixString.
            core.SendMsgSpriteChangeCarried(new GameMsg_C2S_Sprite_ChangeCarried { m_strReplaceID = "sp-9" }, msg => carried = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_ChangeCarried));
            Assert.Equal("sp-9", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_ChangeCarriedRes, b => b.PutByte(1), () => carried != null);
            // Byte 1 is expected to decode to ESpriteChangeCarriedRes_NotFoundSprite.
            Assert.Equal(ESpriteChangeCarriedRes.ESpriteChangeCarriedRes_NotFoundSprite, carried.m_nRes);

            GameMsg_S2C_Sprite_ChangeNameRes renamed = null;
            // The sprite id is written before the new name, and both are strings.
            core.SendMsgSpriteChangeName(new GameMsg_C2S_Sprite_ChangeName { m_strSpriteID = "sp-3", m_strName = "Mochi" }, msg => renamed = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_ChangeName));
            Assert.Equal("sp-3", read.GetPerfixString());
            Assert.Equal("Mochi", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_ChangeNameRes, b => b.PutByte(2), () => renamed != null);
            // Byte 2 is expected to decode to ESpriteChangeNameRes_NotFoundSprite.
            Assert.Equal(ESpriteChangeNameRes.ESpriteChangeNameRes_NotFoundSprite, renamed.m_nRes);
        }

        [Fact]
        public void FeedAndLevelUpRoundTrip()
        {
            GameMsg_S2C_Sprite_FeedingRes fed = null;
            // The feeding body is the sprite id string followed by the uint item type.
            core.SendMsgSpriteFeeding(new GameMsg_C2S_Sprite_Feeding { m_strSpriteID = "sp-4", m_nItemType = 30210 }, msg => fed = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_Feeding));
            Assert.Equal("sp-4", read.GetPerfixString());
            Assert.Equal(30210u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_FeedingRes, b => b.PutByte(5), () => fed != null);
            Assert.Equal(ESpriteFeedingRes.ESFRes_已改造达到最高值, fed.m_nRes);

            GameMsg_S2C_Sprite_LevelUpRes leveled = null;
            GameMsg_C2S_Sprite_LevelUp levelUp = new GameMsg_C2S_Sprite_LevelUp { m_strSpriteID = "sp-5" };
            // After the sprite id, items are written as a ushort count and then, per item, a uint
            // id, a uint count and a signed int third field. The values -1 and 7 check both signs.
            levelUp.m_listItem.Add(new RewardItemElem { m_nItemID = 401, m_nCount = 2, m_nMatune = -1 });
            levelUp.m_listItem.Add(new RewardItemElem { m_nItemID = 402, m_nCount = 3, m_nMatune = 7 });
            core.SendMsgSpriteLevelUp(levelUp, msg => leveled = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_LevelUp));
            Assert.Equal("sp-5", read.GetPerfixString());
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(401u, read.GetUInt()); Assert.Equal(2u, read.GetUInt()); Assert.Equal(-1, read.GetInt());
            Assert.Equal(402u, read.GetUInt()); Assert.Equal(3u, read.GetUInt()); Assert.Equal(7, read.GetInt());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_LevelUpRes, b => b.PutByte(4), () => leveled != null);
            // Byte 4 is expected to decode to ESLURes_已满级.
            Assert.Equal(ESpriteLevelUpRes.ESLURes_已满级, leveled.m_nRes);
        }

        [Fact]
        public void EvolveAndHatchRoundTrip()
        {
            GameMsg_S2C_Sprite_EvolveRes evolved = null;
            GameMsg_C2S_Sprite_Evolve evolve = new GameMsg_C2S_Sprite_Evolve { m_strSpriteID = "sp-6" };
            // The other sprites follow the main id as a ushort count plus one string each.
            evolve.m_listOtherSprites.AddRange(new[] { "sp-7", "sp-8" });
            core.SendMsgSpriteEvolve(evolve, msg => evolved = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_Evolve));
            Assert.Equal("sp-6", read.GetPerfixString());
            Assert.Equal(2, read.GetUShort());
            Assert.Equal("sp-7", read.GetPerfixString());
            Assert.Equal("sp-8", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_EvolveRes, b =>
            {
                // The reply has a result byte followed by the echoed list of other sprites, again
                // as a count and then strings.
                b.PutByte(4);
                b.PutUShort(2);
                b.PutString("sp-7");
                b.PutString("sp-8");
            }, () => evolved != null);
            Assert.Equal(ESpriteEvolveRes.ESERes_猫灵过多, evolved.m_nRes);
            // The decoded list keeps the order of the strings in the reply.
            Assert.Equal(new List<string> { "sp-7", "sp-8" }, evolved.m_listOtherSprites);

            GameMsg_S2C_Sprite_HatchRes hatched = null;
            // Both hatch fields go out as single bytes, and ESpriteHatchType_Ten is expected to
            // encode as 1.
            GameMsg_C2S_Sprite_Hatch hatch = new GameMsg_C2S_Sprite_Hatch { m_nHatchType = ESpriteHatchType.ESpriteHatchType_Ten, m_nHatchEgg = 9 };
            core.SendMsgSpriteHatch(hatch, msg => hatched = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_Hatch));
            Assert.Equal(1, read.GetByte());
            Assert.Equal(9, read.GetByte());
            Assert.Equal(0, read.remaining());
            // Reply: result byte, ushort count, then one ushort per hatched id. 301 and 302 need
            // more than a byte.
            Reply(GameMsgType.MSG_S2C_Sprite_HatchRes, b => { b.PutByte(1); b.PutUShort(2); b.PutUShort(301); b.PutUShort(302); }, () => hatched != null);
            Assert.Equal(ESpriteHatchRes.ESpriteHatchRes_NotEnoughMoney, hatched.m_nRes);
            Assert.Equal(new List<ushort> { 301, 302 }, hatched.m_listHatchID);
        }

        [Fact]
        public void ExchangeListRefreshUnlockAndExchangeRoundTrip()
        {
            GameMsg_S2C_Sprite_GetExchangeListRes list = null;
            // The exchange list is pushed in answer to an empty request, so the handler is
            // registered before the send.
            core.RegPushMsgSpriteGetExchangeListRes(msg => list = msg);
            core.SendMsgSpriteGetExchangeList(new GameMsg_C2S_Sprite_GetExchangeList());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_GetExchangeList).Body);
            Reply(GameMsgType.MSG_S2C_Sprite_GetExchangeListRes, b =>
            {
                // Layout: ushort refresh count, ushort entry count, then per entry a ushort
                // exchange id and two bools read as valid and then locked.
                b.PutUShort(4);
                b.PutUShort(2);
                b.PutUShort(51); b.PutBool(true); b.PutBool(false);
                b.PutUShort(52); b.PutBool(false); b.PutBool(true);
            }, () => list != null);
            Assert.Equal(4, list.m_nRefreshCount);
            Assert.Equal(2, list.m_listExchange.Count);
            Assert.Equal(51, list.m_listExchange[0].m_nExchangeID);
            Assert.True(list.m_listExchange[0].m_bValid);
            Assert.Equal(52, list.m_listExchange[1].m_nExchangeID);
            Assert.False(list.m_listExchange[1].m_bValid);
            Assert.True(list.m_listExchange[1].m_bLocked);

            GameMsg_S2C_Sprite_ExchangeRefreshRes refreshed = null;
            // The refresh request is empty, and its reply is one result byte.
            core.SendMsgSpriteExchangeRefresh(new GameMsg_C2S_Sprite_ExchangeRefresh(), msg => refreshed = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_ExchangeRefresh).Body);
            Reply(GameMsgType.MSG_S2C_Sprite_ExchangeRefreshRes, b => b.PutByte(2), () => refreshed != null);
            Assert.Equal(ESpriteExchangeRefreshRes.ESpriteExchangeRefreshRes_NotEnoughMoney, refreshed.m_nRes);

            GameMsg_S2C_Sprite_ExchangeUnlockRes unlocked = null;
            // Exchange ids are ushorts in both directions. The unlock reply echoes the id after
            // the result byte.
            core.SendMsgSpriteExchangeUnlock(new GameMsg_C2S_Sprite_ExchangeUnlock { m_nExchangeID = 52 }, msg => unlocked = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_ExchangeUnlock));
            Assert.Equal(52, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_ExchangeUnlockRes, b => { b.PutByte(1); b.PutUShort(52); }, () => unlocked != null);
            Assert.Equal(ESpriteExchangeUnlockRes.ESpriteExchangeUnlockRes_NotFound, unlocked.m_nRes);
            Assert.Equal(52, unlocked.m_nExchangeID);

            GameMsg_S2C_Sprite_ExchangeRes exchanged = null;
            // The exchange request has the same shape as unlock: one ushort id, and the reply is a
            // result byte plus the echoed id.
            core.SendMsgSpriteExchange(new GameMsg_C2S_Sprite_Exchange { m_nExchangeID = 51 }, msg => exchanged = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_Exchange));
            Assert.Equal(51, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_ExchangeRes, b => { b.PutByte(2); b.PutUShort(51); }, () => exchanged != null);
            Assert.Equal(ESpriteExchangeRes.ESpriteExchangeRes_Locked, exchanged.m_nRes);
            Assert.Equal(51, exchanged.m_nExchangeID);
        }

        [Fact]
        public void MagicArrayListUnlockAndReplaceRoundTrip()
        {
            GameMsg_S2C_Sprite_GetMagicArrayListRes list = null;
            core.RegPushMsgSpriteGetMagicArrayListRes(msg => list = msg);
            // Like the exchange list, the magic array list arrives only at the registered push
            // handler.
            core.SendMsgSpriteGetMagicArrayList(new GameMsg_C2S_Sprite_GetMagicArrayList());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_GetMagicArrayList).Body);
            Reply(GameMsgType.MSG_S2C_Sprite_GetMagicArrayListRes, b =>
            {
                // The body starts with a signed int countdown. A ushort count follows, and then
                // each slot is a byte position, a locked bool and a sprite id string.
                b.PutInt(3600);
                b.PutUShort(2);
                b.PutByte(1); b.PutBool(false); b.PutString("sp-a");
                b.PutByte(2); b.PutBool(true); b.PutString("sp-b");
            }, () => list != null);
            Assert.Equal(3600, list.m_nCountDown);
            Assert.Equal(2, list.m_listSprites.Count);
            Assert.Equal("sp-a", list.m_listSprites[0].m_strSpriteID);
            Assert.Equal(2, list.m_listSprites[1].m_nPos);
            Assert.True(list.m_listSprites[1].m_bLocked);
            Assert.Equal("sp-b", list.m_listSprites[1].m_strSpriteID);

            GameMsg_S2C_Sprite_MagicArrayUnlockRes unlocked = null;
            // The slot position goes out as one byte.
            core.SendMsgSpriteMagicArrayUnlock(new GameMsg_C2S_Sprite_MagicArrayUnlock { m_nPos = 3 }, msg => unlocked = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_MagicArrayUnlock));
            Assert.Equal(3, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_MagicArrayUnlockRes, b => b.PutByte(2), () => unlocked != null);
            Assert.Equal(ESpriteMagicArrayUnlockRes.ESpriteMagicArrayUnlockRes_Unlocked, unlocked.m_nRes);

            GameMsg_S2C_Sprite_MagicArrayReplaceRes replaced = null;
            // The position byte comes before the replacement id string.
            core.SendMsgSpriteMagicArrayReplace(new GameMsg_C2S_Sprite_MagicArrayReplace { m_nPos = 4, m_strReplaceID = "sp-c" }, msg => replaced = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_MagicArrayReplace));
            Assert.Equal(4, read.GetByte());
            Assert.Equal("sp-c", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_MagicArrayReplaceRes, b => b.PutByte(2), () => replaced != null);
            Assert.Equal(ESpriteMagicArrayReplaceRes.ESpriteMagicArrayReplaceRes_Locked, replaced.m_nRes);
        }

        [Fact]
        public void MagicArraySpeedUpAndReceiveRoundTrip()
        {
            GameMsg_S2C_Sprite_MagicArraySpeedUpRes sped = null;
            // The reduce time is sent as a signed short.
            core.SendMsgSpriteMagicArraySpeedUp(new GameMsg_C2S_Sprite_MagicArraySpeedUp { m_nReduceTime = 1200 }, msg => sped = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_MagicArraySpeedUp));
            Assert.Equal(1200, read.GetShort());
            Assert.Equal(0, read.remaining());
            // Reply: result byte, short reduce time, short calculated time, int countdown. The -30
            // checks that the calculated time keeps its sign.
            Reply(GameMsgType.MSG_S2C_Sprite_MagicArraySpeedUpRes, b => { b.PutByte(1); b.PutShort(1200); b.PutShort(-30); b.PutInt(2400); }, () => sped != null);
            Assert.Equal(ESpriteMagicArraySpeedUpRes.ESpriteMagicArraySpeedUpRes_NotEnoughMoney, sped.m_nRes);
            Assert.Equal(1200, sped.m_nReduceTime);
            Assert.Equal(-30, sped.m_nCalcTime);
            Assert.Equal(2400, sped.m_nCountDown);

            GameMsg_S2C_Sprite_MagicArrayReceiveRes received = null;
            // The receive request is empty.
            core.SendMsgSpriteMagicArrayReceive(new GameMsg_C2S_Sprite_MagicArrayReceive(), msg => received = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_MagicArrayReceive).Body);
            // Reply: result byte, int countdown, ushort count, then one ushort per magic id.
            Reply(GameMsgType.MSG_S2C_Sprite_MagicArrayReceiveRes, b => { b.PutByte(2); b.PutInt(900); b.PutUShort(2); b.PutUShort(81); b.PutUShort(82); }, () => received != null);
            Assert.Equal(ESpriteMagicArrayReceiveRes.ESpriteMagicArrayReceiveRes_InCD, received.m_nRes);
            Assert.Equal(900, received.m_nCountDown);
            Assert.Equal(new List<ushort> { 81, 82 }, received.m_listMagicID);
        }

        [Fact]
        public void CarrySkillTriggerAndRewardReachHandlers()
        {
            GameMsg_S2C_Sprite_CarrySkillTrigger trigger = null;
            core.RegPushMsgSpriteCarrySkillTriggers(msg => trigger = msg);
            // The trigger push has an empty body, so the only check is that the handler runs.
            Reply(GameMsgType.MSG_S2C_Sprite_CarrySkillTrigger, b => { }, () => trigger != null);

            GameMsg_S2C_Sprite_GetCarrySkillRewardRes reward = null;
            core.RegPushMsgSpriteGetCarrySkillRewardRes(msg => reward = msg);
            // Sent without a callback; the reply reaches the handler registered on the line
            // before.
            core.SendMsgSpriteGetCarrySkillReward(new GameMsg_C2S_Sprite_GetCarrySkillReward());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_GetCarrySkillReward).Body);
            // Reward reply: uint sprite type id, then a ushort count.
            Reply(GameMsgType.MSG_S2C_Sprite_GetCarrySkillRewardRes, b => { b.PutUInt(80012); b.PutUShort(7); }, () => reward != null);
            Assert.Equal(80012u, reward.m_nSpriteTypeID);
            Assert.Equal(7, reward.m_nTirggerCount);
        }

        [Fact]
        public void CatchSlotMachineAndSportsMeetingRoundTrip()
        {
            GameMsg_S2C_Sprite_CatchRes caught = null;
            // The catch point goes out as a ushort. 617 would not fit in a byte.
            core.SendMsgSpriteCatch(new GameMsg_C2S_Sprite_Catch { m_nPoint = 617 }, msg => caught = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_Catch));
            Assert.Equal(617, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Sprite_CatchRes, b => b.PutByte(2), () => caught != null);
            Assert.Equal(ESpriteCatchRes.ESpriteCatchRes_NoRefreshPoint, caught.m_nRes);

            GameMsg_S2C_Sprite_DoSlotMachineRes slot = null;
            core.SendMsgSpriteDoSlotMachine(new GameMsg_C2S_Sprite_DoSlotMachine(), msg => slot = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_DoSlotMachine).Body);
            Reply(GameMsgType.MSG_S2C_Sprite_DoSlotMachineRes, b =>
            {
                // Slot machine reply: result byte, reward level byte, left count byte, then a
                // ushort count of reward items. Only the second item is checked in full.
                b.PutByte(2); b.PutByte(3); b.PutByte(4);
                b.PutUShort(2);
                PutRewardItem(b, 1001, 5, -1);
                PutRewardItem(b, 1002, 6, 30);
            }, () => slot != null);
            Assert.Equal(ESpriteDoSlotMachineRes.ESpriteDoSlotMachineRes_WrongCatchMode, slot.m_nRes);
            Assert.Equal(3, slot.m_nRewardLv);
            Assert.Equal(4, slot.m_nLeftCount);
            Assert.Equal(2, slot.m_listItems.Count);
            AssertRewardItem(slot.m_listItems[1], 1002, 6, 30);

            GameMsg_S2C_Sprite_DoSportsMeetingRes sports = null;
            core.SendMsgSpriteDoSportsMeeting(new GameMsg_C2S_Sprite_DoSportsMeeting(), msg => sports = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_DoSportsMeeting).Body);
            Reply(GameMsgType.MSG_S2C_Sprite_DoSportsMeetingRes, b =>
            {
                // Same layout as the slot machine reply, with a different result enum.
                b.PutByte(1); b.PutByte(5); b.PutByte(6);
                b.PutUShort(2);
                PutRewardItem(b, 2001, 7, 0);
                PutRewardItem(b, 2002, 8, 15);
            }, () => sports != null);
            Assert.Equal(ESpriteDoSportsMeetingRes.ESpriteDoSportsMeetingRes_NotInCatching, sports.m_nRes);
            Assert.Equal(5, sports.m_nRewardLv);
            Assert.Equal(6, sports.m_nLeftCount);
            Assert.Equal(2, sports.m_listItems.Count);
            AssertRewardItem(sports.m_listItems[1], 2002, 8, 15);

            GameMsg_S2C_Sprite_SportsBettingRes bet = null;
            // The betting count is one byte. The reply adds a times byte after the result.
            core.SendMsgSpriteSportsBetting(new GameMsg_C2S_Sprite_SportsBetting { m_nBettingTimes = 3 }, msg => bet = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_Sprite_SportsBetting));
            Assert.Equal(3, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2c_Sprite_SportsBettingRes, b => { b.PutByte(2); b.PutByte(9); }, () => bet != null);
            Assert.Equal(ESpriteSportsBettingRes.ESpriteSportsBettingRes_NoCount, bet.m_nRes);
            Assert.Equal(9, bet.m_nTimes);
        }

        [Fact]
        public void TestDestinyAndWitchGamesRoundTrip()
        {
            GameMsg_S2C_Sprite_DoTestRes test = null;
            core.SendMsgSpriteDoTest(new GameMsg_C2S_Sprite_DoTest(), msg => test = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_DoTest).Body);
            // Reply: result byte, left count byte, short perfect, int score, short combo. 98765
            // needs the full int.
            Reply(GameMsgType.MSG_S2C_Sprite_DoTestRes, b => { b.PutByte(2); b.PutByte(3); b.PutShort(44); b.PutInt(98765); b.PutShort(55); }, () => test != null);
            Assert.Equal(ESpriteDoTestRes.ESpriteDoTestRes_WrongCatchMode, test.m_nRes);
            Assert.Equal(3, test.m_nLeftCount);
            Assert.Equal(44, test.m_nPerfect);
            Assert.Equal(98765, test.m_nScore);
            Assert.Equal(55, test.m_nCombo);

            GameMsg_S2C_Sprite_DestinyRandomRes random = null;
            core.SendMsgSpriteDestinyRandom(new GameMsg_C2S_Sprite_DestinyRandom(), msg => random = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_DestinyRandom).Body);
            // Result byte, angel bool, left count byte.
            Reply(GameMsgType.MSG_S2C_Sprite_DestinyRandomRes, b => { b.PutByte(1); b.PutBool(true); b.PutByte(6); }, () => random != null);
            Assert.Equal(ESpriteDestinyRandomRes.ESpriteDestinyRandomRes_NotInCatching, random.m_nRes);
            Assert.True(random.m_bAngel);
            Assert.Equal(6, random.m_nLeftCount);

            GameMsg_S2C_Sprite_DestinyOpenBoxRes box = null;
            core.SendMsgSpriteDestinyOpenBox(new GameMsg_C2S_Sprite_DestinyOpenBox(), msg => box = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_DestinyOpenBox).Body);
            Reply(GameMsgType.MSG_S2C_Sprite_DestinyOpenBoxRes, b =>
            {
                // A result byte and a left count byte come before the reward list.
                b.PutByte(2); b.PutByte(7);
                b.PutUShort(2);
                PutRewardItem(b, 3001, 1, 2);
                PutRewardItem(b, 3002, 3, 4);
            }, () => box != null);
            Assert.Equal(ESpriteDestinyOpenBoxRes.ESpriteDestinyOpenBoxRes_WrongCatchMode, box.m_nRes);
            Assert.Equal(7, box.m_nLeftCount);
            Assert.Equal(2, box.m_listItems.Count);
            AssertRewardItem(box.m_listItems[1], 3002, 3, 4);

            GameMsg_S2C_Sprite_ChallengeWitchRes witch = null;
            core.SendMsgSpriteChallengeWitch(new GameMsg_C2S_Sprite_ChallengeWitch(), msg => witch = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_ChallengeWitch).Body);
            // A result byte, then a left count byte.
            Reply(GameMsgType.MSG_S2C_Sprite_ChallengeWitchRes, b => { b.PutByte(1); b.PutByte(8); }, () => witch != null);
            Assert.Equal(ESpriteChallengeWitchRes.ESpriteChallengeWitchRes_NotInCatching, witch.m_nRes);
            Assert.Equal(8, witch.m_nLeftCount);

            // The result and end-catching messages are sent without a callback, so only their
            // bodies are checked.
            core.SendMsgSpriteChallengeWitchResult(new GameMsg_C2S_Sprite_ChallengeWitchResult { m_bWin = true });
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_ChallengeWitchResult));
            // The win flag is the whole body, as one bool.
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());

            core.SendMsgSpriteEndCatching(new GameMsg_C2S_Sprite_EndCatching());
            // The end-catching request carries no body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Sprite_EndCatching).Body);
        }

        [Fact]
        public void UseStarSkillRoundTrip()
        {
            GameMsg_S2C_Sprite_UseStarSkillRes used = null;
            // The star skill index is a single byte in the request and in the reply.
            core.SendMsgSpriteUseStarSkill(new GameMsg_C2S_Sprite_UseStarSkill { m_nUsingStarSkill = 6 }, msg => used = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Sprite_UseStarSkill));
            Assert.Equal(6, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2S_Sprite_UseStarSkillRes, b => { b.PutByte(3); b.PutByte(6); }, () => used != null);
            // The result is compared after a cast to int, so only its numeric value 3 is fixed.
            Assert.Equal(3, (int)used.m_nRes);
            Assert.Equal(6, used.m_nUsingStarSkill);
        }
    }
}
