/*
 * Checks the activity requests and replies of the client core. Most cases go through RoundTrip,
 * which sends a request, optionally checks its body, replies, and returns the typed message the
 * callback received. The helper lambdas write each reply in the exact order and widths the decoder
 * reads. The asserts then pick values near the end of each body, so a layout mismatch anywhere
 * earlier would show up. A few cases are push messages or requests with a special shape, and those
 * drive core and Reply directly.
 */
using System;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Activities (ActivityMsgProgresser).
    /// </summary>
    public class ActivityTests : ClientTestBase
    {
        /// <summary>
        /// Each test gets a fresh instance, so every test has its own connection.
        /// </summary>
        public ActivityTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Calls send with a callback, checks the request body with check (null: empty), answers
        /// with a reply written by write and returns what the callback got, cast to T.
        /// </summary>
        T RoundTrip<T>(Action<Action<object>> send, GameMsgType request, Action<NetReadBuffer> check, GameMsgType reply, Action<NetWriteBuffer> write)
        {
            // The callback stores its message as object, so one helper serves every reply type.
            object got = null;
            send(msg => got = msg);
            // Sent fetches the outgoing message of the given type, and Read gives a reader over
            // its body.
            NetReadBuffer read = Read(Sent(request));
            // check must read the leading fields in order, because the reader moves forward as it
            // goes.
            if (check != null) check(read);
            // Zero bytes remaining means check consumed the whole body. When check is null, this
            // requires an empty body.
            Assert.Equal(0, read.remaining());
            // Reply's condition becomes true once the send's callback has stored a message.
            Reply(reply, write, () => got != null);
            // Fails the test if the callback got a different type, and otherwise returns the
            // message cast to T.
            return Assert.IsType<T>(got);
        }

        /// <summary>
        /// Writes a two-entry map: a ushort count of 2, then byte key 1 with uint first and byte
        /// key 2 with uint second.
        /// </summary>
        static void PutIdValues(NetWriteBuffer b, uint first, uint second)
        {
            b.PutUShort(2); b.PutByte(1); b.PutUInt(first); b.PutByte(2); b.PutUInt(second);
        }

        [Fact]
        public void OpeningIdsAccumulatedLoginAndSevenDays()
        {
            // A sender that takes only a callback is passed as a method group. Passing null for
            // check means the request body must be empty.
            var open = RoundTrip<GameMsg_S2C_Activity_GetOpenInfo>(core.SendMsg_Activity_GetOpeningIds, GameMsgType.MSG_C2S_Activity_GetOpenInfo, null,
                GameMsgType.MSG_S2C_Activity_GetOpenInfo, b => { b.PutUShort(2); b.PutUShort(301); b.PutUShort(302); });
            Assert.Equal(new ushort[] { 301, 302 }, open.OpeningActiviesIds);

            var acum = RoundTrip<GameMsg_S2C_Activity_GetAcumLoginInfo>(core.SendMsg_Activity_GetAcumLoginInfo, GameMsgType.MSG_C2S_Activity_GetAcumLoginInfo, null,
                GameMsgType.MSG_S2C_Activity_GetAcumLoginInfo, b =>
                {
                    // The layout is error code (uint), activity id (ushort), last time (uint) and
                    // accumulated count (byte), then a ushort count of 2 and two byte records.
                    b.PutUInt(3); b.PutUShort(12); b.PutUInt(1700000000); b.PutByte(5);
                    b.PutUShort(2); b.PutByte(1); b.PutByte(4);
                });
            Assert.Equal(3u, acum.ErrorCode);
            Assert.Equal(12, acum.ActivityId);
            Assert.Equal(1700000000u, acum.LastTime);
            Assert.Equal(5, acum.AccumNum);
            Assert.Equal(new[] { 1, 4 }, acum.RecordList);

            // The lambda adapts a sender that takes an argument to RoundTrip's callback-only
            // shape. The request body is the single byte 6.
            var acumReward = RoundTrip<GameMsg_S2C_Activity_GetAcumLoginReward>(cb => core.SendMsg_Activity_GetAcumLoginReward(6, cb),
                GameMsgType.MSG_C2S_Activity_GetAcumLoginReward, r => Assert.Equal(6, r.GetByte()),
                GameMsgType.MSG_S2C_Activity_GetAcumLoginReward, b => { b.PutUInt(2); b.PutByte(6); });
            Assert.Equal(2u, acumReward.ErrorCode);
            Assert.Equal(6, acumReward.AcumNum);

            var seven = RoundTrip<GameMsg_S2C_Activity_GetSevenDayInfoRes>(core.SendMsg_Activity_GetSevenDayInfo, GameMsgType.MSG_C2S_Activity_GetSevenDayInfo, null,
                GameMsgType.MSG_S2C_Activity_GetSevenDayInfoRes, b => { b.PutUInt(1); b.PutUShort(14); b.PutUInt(1690000000); b.PutByte(0x15); });
            Assert.Equal(1u, seven.ErrorCode);
            Assert.Equal(14, seven.ActivityId);
            Assert.Equal(1690000000u, seven.FirstTime);
            Assert.Equal(0x15, seven.BitRecord);

            // The reward reply carries the bit record after the claim, here 0x1D as one byte.
            var sevenReward = RoundTrip<GameMsg_S2C_Activity_GetSevenDayRewardRes>(cb => core.SendMsg_Activity_GetSevenDayReward(3, cb),
                GameMsgType.MSG_C2S_Activity_GetSevenDayReward, r => Assert.Equal(3, r.GetByte()),
                GameMsgType.MSG_S2C_Activity_GetSevenDayRewardRes, b => { b.PutUInt(4); b.PutByte(0x1D); });
            Assert.Equal(4u, sevenReward.ErrorCode);
            Assert.Equal(0x1D, sevenReward.BitRecord);
        }

        [Fact]
        public void LevelPowerExchangeAndConsume()
        {
            var level = RoundTrip<GameMsg_C2S_Activity_GetActivityLevelInfoRes>(core.SendMsg_Activity_GetActivityLevelInfo, GameMsgType.MSG_C2S_Activity_GetActivityLevelInfo, null,
                GameMsgType.MSG_S2C_Activity_GetActivityLevelInfoRes, b => { b.PutUInt(5); b.PutUShort(21); b.PutUShort(2); b.PutUShort(10); b.PutUShort(20); });
            Assert.Equal(5u, level.ErrorCode);
            Assert.Equal(21, level.ActivityId);
            Assert.Equal(new ushort[] { 10, 20 }, level.ListRecord);

            // The level is sent as a ushort and echoed back in the reply after the code.
            var levelReward = RoundTrip<GameMsg_C2S_Activity_GetActivityLevelRewardRes>(cb => core.SendMsg_Activity_GetActivityLevelReward(30, cb),
                GameMsgType.MSG_C2S_Activity_GetActivityLevelReward, r => Assert.Equal(30, r.GetUShort()),
                GameMsgType.MSG_C2S_Activity_GetActivityLevelRewardRes, b => { b.PutUInt(6); b.PutUShort(30); });
            Assert.Equal(6u, levelReward.ErrorCode);
            Assert.Equal(30, levelReward.Level);

            var power = RoundTrip<GameMsg_S2C_Activity_GetActivityPowerInfoRes>(core.SendMsg_Activity_GetActivityPowerInfo, GameMsgType.MSG_C2S_Activity_GetActivityPowerInfo, null,
                GameMsgType.MSG_S2C_Activity_GetActivityPowerInfoRes, b => { b.PutUInt(7); b.PutUShort(22); b.PutUShort(2); b.PutByte(1); b.PutByte(3); });
            Assert.Equal(7u, power.ErrorCode);
            Assert.Equal(22, power.ActivityId);
            Assert.Equal(new[] { 1, 3 }, power.ListRecord);

            var powerReward = RoundTrip<GameMsg_S2C_Activity_GetActivityPowerRewardRes>(cb => core.SendMsg_Activity_GetActivityPowerReward(2, cb),
                GameMsgType.MSG_C2S_Activity_GetActivityPowerReward, r => Assert.Equal(2, r.GetByte()),
                GameMsgType.MSG_S2C_Activity_GetActivityPowerRewardRes, b => { b.PutUInt(8); b.PutByte(2); });
            Assert.Equal(8u, powerReward.ErrorCode);
            Assert.Equal(2, powerReward.ID);

            var exchange = RoundTrip<GameMsg_S2C_Activity_GetActivityExchangeInfoRes>(core.SendMsg_Activity_GetActivityExchangeInfo, GameMsgType.MSG_C2S_Activity_GetActivityExchangeInfo, null,
                GameMsgType.MSG_S2C_Activity_GetActivityExchangeInfoRes, b =>
                {
                    // The exchange record is a map: a ushort count, then a ushort key and a byte
                    // value per entry, so 101 maps to 2 and 102 maps to 5.
                    b.PutUInt(9); b.PutUShort(23);
                    b.PutUShort(2); b.PutUShort(101); b.PutByte(2); b.PutUShort(102); b.PutByte(5);
                });
            Assert.Equal(9u, exchange.ErrorCode);
            Assert.Equal(23, exchange.ActivityId);
            Assert.Equal(2, exchange.MapRecord[101]);
            Assert.Equal(5, exchange.MapRecord[102]);

            // The exchange id goes out as a ushort and comes back after the code.
            var exchangeReward = RoundTrip<GameMsg_S2C_Activity_GetActivityExchangeRewardRes>(cb => core.SendMsg_Activity_GetActivityExchangeReward(102, cb),
                GameMsgType.MSG_C2S_Activity_GetActivityExchangeReward, r => Assert.Equal(102, r.GetUShort()),
                GameMsgType.MSG_S2C_Activity_GetActivityExchangeRewardRes, b => { b.PutUInt(10); b.PutUShort(102); });
            Assert.Equal(10u, exchangeReward.ErrorCode);
            Assert.Equal(102, exchangeReward.ID);

            var consume = RoundTrip<GameMsg_S2C_Activity_GetActivityConsumeInfoRes>(core.SendMsg_Activity_GetActivityConsumeInfo, GameMsgType.MSG_C2S_Activity_GetActivityConsumeInfo, null,
                GameMsgType.MSG_S2C_Activity_GetActivityConsumeInfoRes, b =>
                {
                    // The total consumed (uint) comes before the list of uint records.
                    b.PutUInt(11); b.PutUShort(24); b.PutUInt(5000);
                    b.PutUShort(2); b.PutUInt(1000); b.PutUInt(3000);
                });
            Assert.Equal(11u, consume.ErrorCode);
            Assert.Equal(24, consume.ActivityId);
            Assert.Equal(5000u, consume.Consume);
            Assert.Equal(new uint[] { 1000, 3000 }, consume.ListRecord);

            // The consume reward request carries the uint threshold 3000, which the reply echoes
            // as Number.
            var consumeReward = RoundTrip<GameMsg_S2C_Activity_GetActivityConsumeRewardRes>(cb => core.SendMsg_Activity_GetActivityConsumeReward(3000, cb),
                GameMsgType.MSG_C2S_Activity_GetActivityConsumeReward, r => Assert.Equal(3000u, r.GetUInt()),
                GameMsgType.MSG_S2C_Activity_GetActivityConsumeRewardRes, b => { b.PutUInt(12); b.PutUInt(3000); });
            Assert.Equal(12u, consumeReward.ErrorCode);
            Assert.Equal(3000u, consumeReward.Number);
        }

        [Fact]
        public void FacebookShareAndGiftCode()
        {
            GameMsg_S2C_Facebook_SynInfo sync = null;
            core.FacebookSyncInfoHandler(msg => sync = msg);
            // The sync push body is a single bool.
            Reply(GameMsgType.MSG_S2C_Facebook_SyncInfo, b => b.PutBool(true), () => sync != null);
            Assert.True(sync.m_bShare);

            GameMsg_C2S_GetFacebookShareReward request = null;
            GameMsg_S2C_GetFacebookShareRewardRes share = null;
            // The result of the share claim arrives through this separately registered handler,
            // not through the send's callback.
            core.GetFacebookShareRewardRes(msg => share = msg);
            // The send's callback takes the request message type, so it only fires when a message
            // of that type is delivered.
            core.SendMsg_Activity_GetFacebookShareReward(msg => request = msg);
            // The share request has an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_GetFacebookShareReward).Body);
            // Delivers an empty message of the request type so the send's callback fires.
            Reply(GameMsgType.MSG_C2S_GetFacebookShareReward, b => { }, () => request != null);
            Reply(GameMsgType.MSG_S2C_GetFacebookShareRewardRes, b => b.PutUInt(13), () => share != null);
            Assert.Equal(13u, share.m_nMsgCode);

            // The code is sent as a prefixed string and read back whole with GetPerfixString.
            var gift = RoundTrip<GameMsg_S2C_GetGiftCodeRewardRes>(cb => core.SendMsg_GetGiftCodeReward("GIFT-2024", cb),
                GameMsgType.MSG_C2S_GetGiftCodeReward, r => Assert.Equal("GIFT-2024", r.GetPerfixString()),
                GameMsgType.MSG_S2C_GetGiftCodeRewardRes, b => { b.PutUInt(14); b.PutUShort(55); });
            Assert.Equal(14u, gift.m_nMsgCode);
            Assert.Equal(55, gift.m_nRewardId);
        }

        [Fact]
        public void ChargeTextAndOnline()
        {
            var charge = RoundTrip<GameMsg_S2C_GetActivityChargeInfoRes>(core.SendMsg_GetActivityChargeInfo, GameMsgType.MSG_C2S_GetActivityChargeInfo, null,
                GameMsgType.MSG_S2C_GetActivityChargeInfoRes, b => { b.PutUInt(15); b.PutUInt(6480); b.PutUShort(2); b.PutUInt(600); b.PutUInt(3000); });
            Assert.Equal(15u, charge.m_nMsgCode);
            Assert.Equal(6480u, charge.m_nTotalCharge);
            Assert.Equal(new uint[] { 600, 3000 }, charge.m_listRecord);

            // The claimed amount is sent as a uint and echoed as m_nChargeNum.
            var chargeReward = RoundTrip<GameMsg_S2C_GetActivityChargeRewardRes>(cb => core.SendMsg_GetActivityChargeReward(3000, cb),
                GameMsgType.MSG_C2S_GetActivityChargeReward, r => Assert.Equal(3000u, r.GetUInt()),
                GameMsgType.MSG_S2C_GetActivityChargeRewardRes, b => { b.PutUInt(16); b.PutUInt(3000); });
            Assert.Equal(16u, chargeReward.m_nMsgCode);
            Assert.Equal(3000u, chargeReward.m_nChargeNum);

            // Each text entry is six strings in this order, so the decoder must read them in the
            // same order.
            string[] fields = { "title", "content", "banner", "time", "name", "pics" };
            var text = RoundTrip<GameMsg_S2C_GetActivityTextInfoRes>(core.SendMsg_GetActivityTextInfo, GameMsgType.MSG_C2S_GetActivityTextInfo, null,
                GameMsgType.MSG_S2C_GetActivityTextInfoRes, b =>
                {
                    b.PutUInt(17); b.PutUShort(2);
                    // The first entry is ASCII.
                    foreach (string f in fields) PutUTF8(b, "a-" + f);
                    // The second entry uses non-ASCII characters to exercise UTF-8 decoding.
                    foreach (string f in fields) PutUTF8(b, "舞会-" + f);
                });
            Assert.Equal(17u, text.m_nMsgCode);
            Assert.Equal(2, text.m_listText.Count);
            // The first entry's last field is checked, which shows all six of its strings were
            // consumed before the second entry began.
            Assert.Equal("a-pics", text.m_listText[0].m_strPics);
            ActivityText second = text.m_listText[1];
            // Comparing all six fields of the second entry at once confirms each one landed in the
            // right member.
            Assert.Equal(new[] { "舞会-title", "舞会-content", "舞会-banner", "舞会-time", "舞会-name", "舞会-pics" },
                new[] { second.m_strTitle, second.m_strContent, second.m_strBanner, second.m_strTime, second.m_strName, second.m_strPics });

            var online = RoundTrip<GameMsg_S2C_GetActivityOnlineInfoRes>(core.SendMsg_GetActOnlineInfo, GameMsgType.MSG_C2S_GetActivityOnlineInfo, null,
                GameMsgType.MSG_S2C_GetActivityOnlineInfoRes, b => { b.PutUInt(18); b.PutUShort(25); b.PutUInt(3600); b.PutUShort(2); b.PutUShort(30); b.PutUShort(60); });
            Assert.Equal(18u, online.m_nMsgCode);
            Assert.Equal(25, online.m_nActivityId);
            Assert.Equal(3600u, online.m_nOnlineTime);
            Assert.Equal(new ushort[] { 30, 60 }, online.m_listRecord);

            // The requested time is a ushort, and the reply's second field decodes into
            // m_nOnlineTime.
            var onlineReward = RoundTrip<GameMsg_S2C_GetActivityOnlineRewardRes>(cb => core.SendMsg_GetActOnlineReward(60, cb),
                GameMsgType.MSG_C2S_GetActivityOnlineReward, r => Assert.Equal(60, r.GetUShort()),
                GameMsgType.MSG_S2C_GetActivityOnlineRewardRes, b => { b.PutUInt(19); b.PutUShort(60); });
            Assert.Equal(19u, onlineReward.m_nMsgCode);
            Assert.Equal(60, onlineReward.m_nOnlineTime);
        }

        [Fact]
        public void DailyChargeAndCompensation()
        {
            var daily = RoundTrip<GameMsg_S2C_GetDailyChargeInfoRes>(core.SendMsg_GetActDailyChargeInfo, GameMsgType.MSG_C2S_GetDailyChargeInfo, null,
                GameMsgType.MSG_S2C_GetDailyChargeInfoRes, b => { b.PutUInt(20); b.PutUInt(980); b.PutUShort(2); b.PutUInt(100); b.PutUInt(500); });
            Assert.Equal(20u, daily.m_nMsgCode);
            Assert.Equal(980u, daily.m_nTotalCharge);
            Assert.Equal(new uint[] { 100, 500 }, daily.m_listRecord);

            // This request is sent through a core method named GameMsg_C2S_DailyChargeReward.
            var dailyReward = RoundTrip<GameMsg_S2C_DailyChargeRewardRes>(cb => core.GameMsg_C2S_DailyChargeReward(500, cb),
                GameMsgType.MSG_C2S_GetDailyChargeReward, r => Assert.Equal(500u, r.GetUInt()),
                GameMsgType.MSG_S2C_GetDailyChargeRewardRes, b => { b.PutUInt(21); b.PutUInt(500); });
            Assert.Equal(21u, dailyReward.m_nMsgCode);
            Assert.Equal(500u, dailyReward.m_nChargeNum);

            var comp = RoundTrip<GameMsg_S2C_GetActivityCompensationInfoRes>(core.SendMsg_GetActCompensationInfo, GameMsgType.MSG_C2S_GetActivityCompensationInfo, null,
                GameMsgType.MSG_S2C_GetActivityCompensationInfoRes, b =>
                {
                    b.PutUInt(22); b.PutUShort(2);
                    // Each compensation entry is an id byte and a ushort item count, then that
                    // many items. The -1 in the second item checks that a negative value survives
                    // the round trip.
                    b.PutByte(1); b.PutUShort(2); PutRewardItem(b, 1001, 2, 7); PutRewardItem(b, 1002, 3, -1);
                    // Four strings close each entry, in the order text, name, picture and start
                    // time.
                    PutUTF8(b, "sorry"); PutUTF8(b, "maintenance"); PutUTF8(b, "a.png"); PutUTF8(b, "2024-01-01");
                    // The second entry has a single item, so its strings begin right after it.
                    b.PutByte(2); b.PutUShort(1); PutRewardItem(b, 2001, 4, 30);
                    PutUTF8(b, "补偿"); PutUTF8(b, "outage"); PutUTF8(b, "b.png"); PutUTF8(b, "2024-02-02");
                });
            Assert.Equal(22u, comp.m_nMsgCode);
            Assert.Equal(2, comp.m_listInfo.Count);
            AssertRewardItem(comp.m_listInfo[0].m_listItems[1], 1002, 3, -1);
            Assert.Equal("2024-01-01", comp.m_listInfo[0].m_strStartTime);
            CompensationInfo second = comp.m_listInfo[1];
            Assert.Equal(2, second.m_nID);
            // Assert.Single checks that exactly one item was decoded and returns it.
            AssertRewardItem(Assert.Single(second.m_listItems), 2001, 4, 30);
            Assert.Equal("补偿", second.m_strText);
            Assert.Equal("outage", second.m_strName);
            Assert.Equal("b.png", second.m_strPic);
            Assert.Equal("2024-02-02", second.m_strStartTime);

            var compReward = RoundTrip<GameMsg_S2C_GetActivityCompensationRes>(cb => core.SendMsg_GetActCompensationReward(2, cb),
                GameMsgType.MSG_C2S_GetActivityCompensation, r => Assert.Equal(2, r.GetByte()),
                GameMsgType.MSG_S2C_GetActivityCompensationRes, b => b.PutUInt(23));
            Assert.Equal(23u, compReward.m_nMsgCode);
        }

        [Fact]
        public void TimeLimitBuyLuckyAndHorn()
        {
            var limit = RoundTrip<GameMsg_S2C_GetActivityTimeLimitBuyRes>(core.SendMsg_GetActTimeLimitBuyInfo, GameMsgType.GameMsg_C2S_GetActivityTimeLimitBuy, null,
                GameMsgType.GameMsg_S2C_GetActivityTimeLimitBuyRes, b => { b.PutUInt(24); b.PutUShort(2); b.PutByte(3); b.PutByte(1); b.PutByte(4); b.PutByte(0); });
            Assert.Equal(24u, limit.m_nMsgCode);
            Assert.Equal(2, limit.m_mapRecord.Count);
            Assert.Equal(1, limit.m_mapRecord[3]);
            Assert.Equal(0, limit.m_mapRecord[4]);

            // The item to buy goes out as one byte, and the reply is only a code.
            var buy = RoundTrip<GameMsg_S2C_DoActivityTimeLimitBuyRes>(cb => core.SendMsg_GetActTimeLimitBuyReward(4, cb),
                GameMsgType.GameMsg_C2S_DoActivityTimeLimitBuy, r => Assert.Equal(4, r.GetByte()),
                GameMsgType.GameMsg_S2C_DoActivityTimeLimitBuyRes, b => b.PutUInt(25));
            Assert.Equal(25u, buy.m_nMsgCode);

            var lucky = RoundTrip<GameMsg_S2C_GetActivityLuckyInfoRes>(core.SendMsg_GetActLuckInfo, GameMsgType.MSG_C2S_GetActivityLuckyInfo, null,
                GameMsgType.MSG_S2C_GetActivityLuckyInfoRes, b => { b.PutUInt(26); b.PutByte(9); });
            Assert.Equal(26u, lucky.m_nMsgCode);
            Assert.Equal(9, lucky.m_nBuyCount);

            var horn = RoundTrip<GameMsg_S2C_GetActivityHornInfoRes>(core.SendMsg_GetActHornInfo, GameMsgType.MSG_C2S_GetActivityHorn, null,
                GameMsgType.MSG_S2C_GetActivityHornRes, b =>
                {
                    b.PutUInt(27); b.PutUShort(26);
                    // The horn map has byte keys and ushort values.
                    b.PutUShort(2); b.PutByte(1); b.PutUShort(100); b.PutByte(2); b.PutUShort(200);
                    // The set of received records follows with a ushort count and byte entries.
                    b.PutUShort(2); b.PutByte(5); b.PutByte(6);
                });
            Assert.Equal(27u, horn.m_nMsgCode);
            Assert.Equal(26, horn.m_nActivityId);
            Assert.Equal(100, horn.m_mapHornRecord[1]);
            Assert.Equal(200, horn.m_mapHornRecord[2]);
            Assert.Equal(new byte[] { 5, 6 }, horn.m_setRecvRecord);

            var hornReward = RoundTrip<GameMsg_S2C_GetActivityHornRewardRes>(cb => core.SendMsg_GetActHornReward(6, cb),
                GameMsgType.MSG_C2S_GetActivityHornReward, r => Assert.Equal(6, r.GetByte()),
                GameMsgType.MSG_S2C_GetActivityHornRewardRes, b => b.PutUInt(28));
            Assert.Equal(28u, hornReward.m_nMsgCode);
        }

        [Fact]
        public void TasksAndDayLogin()
        {
            var task = RoundTrip<GameMsg_S2C_GetActivityTaskInfoRes>(core.SendMsg_GetActTaskInfo, GameMsgType.MSG_C2S_GetActivityTaskInfo, null,
                GameMsgType.MSG_S2C_GetActivityTaskInfoRes, b =>
                {
                    // The task map has a ushort count, and each entry is a byte key, task id
                    // (byte), progress count (byte) and got flag (bool).
                    b.PutUInt(29); b.PutUShort(2);
                    b.PutByte(1); b.PutByte(11); b.PutByte(3); b.PutBool(true);
                    b.PutByte(2); b.PutByte(12); b.PutByte(5); b.PutBool(false);
                });
            Assert.Equal(29u, task.m_nMsgCode);
            // Entries are looked up by their map key, not by task id.
            Assert.True(task.m_mapMusic[1].m_bGot);
            Assert.Equal(12, task.m_mapMusic[2].m_nTaskID);
            Assert.Equal(5, task.m_mapMusic[2].m_nNum);
            Assert.False(task.m_mapMusic[2].m_bGot);

            var taskReward = RoundTrip<GameMsg_S2C_GetActivityTaskRewardRes>(cb => core.SendMsg_GetActTaskReward(12, cb),
                GameMsgType.MSG_C2S_GetActivityTaskReward, r => Assert.Equal(12, r.GetByte()),
                GameMsgType.MSG_S2C_GetActivityTaskRewardRes, b => { b.PutUInt(30); b.PutByte(12); });
            Assert.Equal(30u, taskReward.m_nMsgCode);
            Assert.Equal(12, taskReward.m_nTaskID);

            var day = RoundTrip<GameMsg_S2C_GetDayLoginInfoRes>(core.SendMsg_GetDayLoginInfo, GameMsgType.MSG_C2S_GetDayLoginInfo, null,
                GameMsgType.MSG_S2C_GetDayLoginInfoRes, b =>
                {
                    // The day login layout is code, then tomorrow's items with a ushort count.
                    b.PutUInt(31); b.PutUShort(2); PutRewardItem(b, 3001, 1, 0); PutRewardItem(b, 3002, 2, 15);
                    // The selected index (byte), today's reward item and the got flag follow.
                    b.PutByte(1); PutRewardItem(b, 3003, 6, 7); b.PutBool(true);
                });
            Assert.Equal(31u, day.m_nMsgCode);
            Assert.Equal(2, day.m_listTomorrow.Count);
            AssertRewardItem(day.m_listTomorrow[1], 3002, 2, 15);
            Assert.Equal(1, day.m_nSelectIndex);
            AssertRewardItem(day.m_todayReward, 3003, 6, 7);
            Assert.True(day.m_bGot);

            // This request has no argument, and its reply is only a code.
            var dayReward = RoundTrip<GameMsg_S2C_GetDayLoginRewardRes>(core.SendMsg_GetDayLoginReward, GameMsgType.MSG_C2S_GetDayLoginReward, null,
                GameMsgType.MSG_S2C_GetDayLoginRewardRes, b => b.PutUInt(32));
            Assert.Equal(32u, dayReward.m_nMsgCode);

            // The chosen index is one byte, and the reply echoes it after the code.
            var select = RoundTrip<GameMsg_S2C_GetDayLoginSelectRes>(cb => core.SendMsg_GetDayLoginSelect(1, cb),
                GameMsgType.MSG_C2S_GetDayLoginSelect, r => Assert.Equal(1, r.GetByte()),
                GameMsgType.MSG_S2C_GetDayLoginSelectRes, b => { b.PutUInt(33); b.PutByte(1); });
            Assert.Equal(33u, select.m_nMsgCode);
            Assert.Equal(1, select.m_nSelectIndex);
        }

        [Fact]
        public void PuzzleCardsAndRechargeBuy()
        {
            var puzzle = RoundTrip<GameMsg_S2C_GetActivityPuzzleRes>(core.SendMsg_GetActPuzzleInfo, GameMsgType.MSG_C2S_GetActivityPuzzle, null,
                GameMsgType.MSG_S2C_GetActivityPuzzleRes, b => { b.PutUInt(34); b.PutUInt(0x0F0F); b.PutUShort(2); b.PutByte(3); b.PutByte(4); });
            Assert.Equal(34u, puzzle.m_nMsgCode);
            Assert.Equal(0x0F0Fu, puzzle.m_bitRecord);
            Assert.Equal(new[] { 3, 4 }, puzzle.m_setReward);

            // The piece to open is sent as a byte, and the reply returns the updated uint record.
            var open = RoundTrip<GameMsg_S2C_GetActivityPuzzleOpenRes>(cb => core.SendMsg_OpenActPuzzle(5, cb),
                GameMsgType.MSG_C2S_GetActivityPuzzleOpen, r => Assert.Equal(5, r.GetByte()),
                GameMsgType.MSG_S2C_GetActivityPuzzleOpenRes, b => { b.PutUInt(35); b.PutUInt(0x1F0F); });
            Assert.Equal(35u, open.m_nMsgCode);
            Assert.Equal(0x1F0Fu, open.m_nRecord);

            // The reward id is one byte and is echoed back after the code.
            var puzzleReward = RoundTrip<GameMsg_S2C_GetActivityPuzzleRewardRes>(cb => core.SendMsg_GetActPuzzleReward(4, cb),
                GameMsgType.MSG_C2S_GetActivityPuzzleReward, r => Assert.Equal(4, r.GetByte()),
                GameMsgType.MSG_S2C_GetActivityPuzzleRewardRes, b => { b.PutUInt(36); b.PutByte(4); });
            Assert.Equal(36u, puzzleReward.m_nMsgCode);
            Assert.Equal(4, puzzleReward.m_nRewardID);

            GameMsg_S2C_UpdateActivityCardInfo cards = null;
            core.RegisterMsg_UpdateActivityCardInfo(msg => cards = msg);
            // The push holds two maps back to back, the cards first and then the records.
            Reply(GameMsgType.MSG_S2C_UpdateActivityCardInfo, b => { PutIdValues(b, 10, 20); PutIdValues(b, 100, 200); }, () => cards != null);
            Assert.Equal(10u, cards.m_mapCard[1]);
            Assert.Equal(20u, cards.m_mapCard[2]);
            Assert.Equal(100u, cards.m_mapRecord[1]);
            Assert.Equal(200u, cards.m_mapRecord[2]);

            GameMsg_S2C_GetActivityCardRewardRes cardReward = null;
            // The card reward sender takes a byte array rather than a single id.
            core.SendMsg_GetActCardReward(new byte[] { 3, 4 }, msg => cardReward = msg);
            // The body is a ushort count written low byte first (2, 0), followed by the bytes 3
            // and 4.
            Assert.Equal(new byte[] { 2, 0, 3, 4 }, Sent(GameMsgType.MSG_C2S_GetActivityCardReward).Body);
            Reply(GameMsgType.MSG_S2C_GetActivityCardRewardRes, b =>
            {
                // The reward list comes back as 4 then 3, and the assert checks that this order is
                // kept.
                b.PutUShort(2); b.PutByte(4); b.PutByte(3);
                // The same two maps as the card push follow the reward list.
                PutIdValues(b, 9, 19); PutIdValues(b, 101, 201);
            }, () => cardReward != null);
            Assert.Equal(new byte[] { 4, 3 }, cardReward.m_listReward);
            Assert.Equal(9u, cardReward.m_mapCard[1]);
            Assert.Equal(19u, cardReward.m_mapCard[2]);
            Assert.Equal(101u, cardReward.m_mapRecord[1]);
            Assert.Equal(201u, cardReward.m_mapRecord[2]);

            // The recharge sync callback is stored as object, so the test checks its runtime type.
            object sync = null;
            core.RegisterMsg_UpdateActRechargeBuyInfo(msg => sync = msg);
            // The sync push has an empty body.
            Reply(GameMsgType.MSG_S2C_RechargeBuy_SyncInfo, b => { }, () => sync != null);
            Assert.IsType<GameMsg_S2C_RechargeBuy_SyncInfo>(sync);

            var recharge = RoundTrip<GameMsg_S2C_GetActivityRechargeBuyRes>(core.SendMsg_GetActRechargeBuyInfo, GameMsgType.MSG_C2S_GetActivityRechargeBuy, null,
                GameMsgType.MSG_S2C_GetActivityRechargeBuyRes, b => { b.PutUInt(37); b.PutUShort(2); b.PutUShort(501); b.PutUInt(2); b.PutUShort(502); b.PutUInt(7); });
            Assert.Equal(37u, recharge.m_nMsgCode);
            Assert.Equal(2u, recharge.m_mapChargeCount[501]);
            Assert.Equal(7u, recharge.m_mapChargeCount[502]);
        }
    }
}
