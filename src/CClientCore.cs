/*
 * Serves as the single entry point the game code calls to talk to the server. Each request method
 * builds or takes a C2S message, passes it to CGameClient.Singleton.net.SendMessage, and stores
 * the caller's callback in a field of one module processor held by CGameClient.Singleton
 * (achievements, activities, chat, couple, dance group, room, sprite and others). Push
 * registrations only store a callback, and the RemoveAll... methods set chosen callback fields
 * back to null. Each field holds one callback, so a later call to the same method replaces the
 * earlier one, and nothing here queues replies or matches them to requests. The nested delegates
 * at the end define the callback signatures; each takes one server message and returns nothing.
 */
using System;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// A singleton through CSingletonBase&lt;CClientCore&gt;. It declares no fields, only two
    /// private getter properties and many methods that read CGameClient.Singleton on each call. So
    /// every caller that reaches this object shares the same processor slots, and a callback stored
    /// by one part of the game can be overwritten by another part.
    /// </summary>
    public class CClientCore : CSingletonBase<CClientCore>
    {
        /// <summary>
        /// Sends nothing. It only fills achievementProgresser.SyncAchievementListHandler, a slot
        /// that RemoveAllAchievementRegisterMsg sets back to null. Register again after such a
        /// clear if the list is still wanted.
        /// </summary>
        public void SyncAchievementList(Action<GameMsg_S2C_GetAchievementListRes> onReturn)
        {
            CGameClient.Singleton.achievementProgresser.SyncAchievementListHandler = onReturn;
        }

        //  { CG->S } GetAchievementReward, Request, User call this method to get Reward for Achievement. }
        public void SendMsgGetAchievementReward(uint score, Action<GameMsg_S2C_GetAchievementRewardRes> onReturn)
        {
            // Builds the request from score alone and sends it, then stores onReturn in
            // GetAchievementRewardReHandler. That slot is not among the three that
            // RemoveAllAchievementRegisterMsg clears, so it keeps the last callback until another
            // reward request replaces it.
            GameMsg_C2S_GetAchievementReward msg = new GameMsg_C2S_GetAchievementReward(score);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.achievementProgresser.GetAchievementRewardReHandler = onReturn;
        }

        /// <summary>
        /// Registration only, with no message sent. The callback stays in
        /// UpdateAchieveStatisticsHandler until this is called again or
        /// RemoveAllAchievementRegisterMsg nulls it.
        /// </summary>
        public void UpdateAchieveStatistics(Action<GameMsg_S2C_UpdateAchieveStatisticsRes> onReturn)
        {
            CGameClient.Singleton.achievementProgresser.UpdateAchieveStatisticsHandler = onReturn;
        }

        //  { CG->S } RemoveAllAchievementRegisterMsg, Remove all Achievement Register msg }.
        public void RemoveAllAchievementRegisterMsg()
        {
			// Clears the three slots filled by the registration-only methods above: list sync,
			// statistics and title update. The reward and equip-title reply slots set by the
			// SendMsg methods keep their last callbacks.
			CGameClient.Singleton.achievementProgresser.SyncAchievementListHandler = null;
			CGameClient.Singleton.achievementProgresser.UpdateAchieveStatisticsHandler = null;
            CGameClient.Singleton.achievementProgresser.OnUpdateTitleRes = null;
        }

        // { CG->S } SendMsgEquipTitle, Request, User call this method to equip title. }
        public void SendMsgEquipTitle(UInt16 m_nTitleID, Action<GameMsg_S2C_EquipTitleRes> onReturn)
        {
            // The title id is a UInt16 (0–65535) and goes into the message unchanged. The message
            // is sent before OnEquipTitleRes is assigned, and RemoveAllAchievementRegisterMsg does
            // not touch that slot.
            CGameClient.Singleton.net.SendMessage(new GameMsg_C2S_EquipTitle(m_nTitleID));
            CGameClient.Singleton.achievementProgresser.OnEquipTitleRes = onReturn;
        }

        /// <summary>
        /// Fills OnUpdateTitleRes, the same slot RemoveAllAchievementRegisterMsg nulls. After that
        /// clear, call this again if title updates should still reach a handler.
        /// </summary>
        public void UpdateTitle(Action<GameMsg_S2C_UpdateTitleRes> onReturn)
        {
            CGameClient.Singleton.achievementProgresser.OnUpdateTitleRes = onReturn;
        }

        #region Activity
        /// <summary>
        /// Every activity request in this region has the same three steps: build the C2S message,
        /// send it, store onReturn in one named slot of activityMsgProcesser. A handler typed
        /// Action&lt;object&gt; gets the reply as object and has to cast it to the concrete reply
        /// type itself.
        /// </summary>
        public void SendMsg_Activity_GetOpeningIds(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetOpenInfo msg = new GameMsg_C2S_Activity_GetOpenInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            // Assigned after the send. A second call before the first reply leaves only the newer
            // callback in GetOpeningIdsHandler.
            CGameClient.Singleton.activityMsgProcesser.GetOpeningIdsHandler = onReturn;
        }
        /// <summary>
        /// Uses GetAcumLoginInfoHandler. That slot is separate from the GetAcumLoginRewardHandler
        /// slot used by the reward request, so info and reward replies keep independent callbacks.
        /// </summary>
        public void SendMsg_Activity_GetAcumLoginInfo(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetAcumLoginInfo msg = new GameMsg_C2S_Activity_GetAcumLoginInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetAcumLoginInfoHandler = onReturn;
        }
        /// <summary>
        /// acumNum is a byte, so only 0–255 can be expressed. It goes into the reward request
        /// unchanged, with no range check here.
        /// </summary>
        public void SendMsg_Activity_GetAcumLoginReward(byte acumNum, Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetAcumLoginReward msg = new GameMsg_C2S_Activity_GetAcumLoginReward(acumNum);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetAcumLoginRewardHandler = onReturn;
        }
        /// <summary>
        /// Seven-day info stores its callback in GetSevenDayInfoHandler. The claim request below
        /// uses GetSevenDayRewardHandler, so one does not overwrite the other.
        /// </summary>
        public void SendMsg_Activity_GetSevenDayInfo(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetSevenDayInfo msg = new GameMsg_C2S_Activity_GetSevenDayInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetSevenDayInfoHandler = onReturn;
        }
        public void SendMsg_Activity_GetSevenDayReward(int dayIndex, Action<object> onReturn)
        {
            // The int day index is narrowed with an explicit byte cast. In C#'s default unchecked
            // context only the low eight bits survive: 7 stays 7, 257 becomes 1 and -1 becomes
            // 255, and each of these is what the server receives.
            GameMsg_C2S_Activity_GetSevenDayReward msg = new GameMsg_C2S_Activity_GetSevenDayReward((byte)dayIndex);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetSevenDayRewardHandler = onReturn;
        }
        /// <summary>
        /// Level info and level reward use two slots, GetActivityLevelInfoHandler and
        /// GetActivityLevelRewardHandler.
        /// </summary>
        public void SendMsg_Activity_GetActivityLevelInfo(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetActivityLevelInfo msg = new GameMsg_C2S_Activity_GetActivityLevelInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityLevelInfoHandler = onReturn;
        }
        /// <summary>
        /// level is a ushort, so any value 0–65535 reaches the request without narrowing.
        /// </summary>
        public void SendMsg_Activity_GetActivityLevelReward(ushort level, Action<object> onReturn)
        {
            var msg = new GameMsg_C2S_Activity_GetActivityLevelReward(level);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityLevelRewardHandler = onReturn;
        }

        /// <summary>
        /// Power info replies go to GetActivityPowerInfoHandler. The power reward below uses its
        /// own slot.
        /// </summary>
        public void SendMsg_Activity_GetActivityPowerInfo(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetActivityPowerInfo msg = new GameMsg_C2S_Activity_GetActivityPowerInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityPowerInfoHandler = onReturn;
        }
        /// <summary>
        /// id is a byte (0–255) and is passed to the request constructor as-is.
        /// </summary>
        public void SendMsg_Activity_GetActivityPowerReward(byte id, Action<object> onReturn)
        {
            var msg = new GameMsg_C2S_Activity_GetActivityPowerReward(id);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityPowerRewardHandler = onReturn;
        }

        /// <summary>
        /// Exchange info stores into GetActivityExchangeInfoHandler. The exchange claim below
        /// stores into GetActivityExchangeRewardHandler.
        /// </summary>
        public void SendMsg_Activity_GetActivityExchangeInfo(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetActivityExchangeInfo msg = new GameMsg_C2S_Activity_GetActivityExchangeInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityExchangeInfoHandler = onReturn;
        }
        public void SendMsg_Activity_GetActivityExchangeReward(ushort id, Action<object> onReturn)
        {
            // The request class used here is GameMsg_MSG_C2S_Activity_GetActivityExchangeReward.
            // The ushort id goes in unchanged.
            var msg = new GameMsg_MSG_C2S_Activity_GetActivityExchangeReward(id);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityExchangeRewardHandler = onReturn;
        }

        /// <summary>
        /// Consume info and consume reward keep separate slots on activityMsgProcesser.
        /// </summary>
        public void SendMsg_Activity_GetActivityConsumeInfo(Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetActivityConsumeInfo msg = new GameMsg_C2S_Activity_GetActivityConsumeInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityConsumeInfoHandler = onReturn;
        }
        /// <summary>
        /// number is a uint and is handed to the request constructor without checks.
        /// </summary>
        public void SendMsg_Activity_GetActivityConsumeReward(uint number, Action<object> onReturn)
        {
            GameMsg_C2S_Activity_GetActivityConsumeReward msg = new GameMsg_C2S_Activity_GetActivityConsumeReward(number);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityConsumeRewardHandler = onReturn;
        }
        /// <summary>
        /// Facebook 分享同步
        /// </summary>
        /// <param name="onReturn"></param>
        public void FacebookSyncInfoHandler(Action<GameMsg_S2C_Facebook_SynInfo> onReturn)
        {
            // Registration only. It stores a typed Action<GameMsg_S2C_Facebook_SynInfo> in
            // FacebookSyncInfoHandler and sends nothing.
            CGameClient.Singleton.activityMsgProcesser.FacebookSyncInfoHandler = onReturn;
        }
        /// <summary>
        /// Facebook 分享奖励
        /// </summary>
        /// <param name="onReturn"></param>
        public void SendMsg_Activity_GetFacebookShareReward(Action<GameMsg_C2S_GetFacebookShareReward> onReturn)
        {
            // Sends the share-reward request and stores onReturn in GetFacebookShareReward. The
            // slot typed for GameMsg_S2C_GetFacebookShareRewardRes is filled by
            // GetFacebookShareRewardRes below, not by this method.
            GameMsg_C2S_GetFacebookShareReward msg = new GameMsg_C2S_GetFacebookShareReward();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetFacebookShareReward = onReturn;
        }
        /// <summary>
        /// Sends nothing. It only fills GetFacebookShareRewardRes, which no RemoveAll method in
        /// this class clears.
        /// </summary>
        public void GetFacebookShareRewardRes(Action<GameMsg_S2C_GetFacebookShareRewardRes> onReturn)
        {
            CGameClient.Singleton.activityMsgProcesser.GetFacebookShareRewardRes = onReturn;
        }
        public void SendMsg_GetGiftCodeReward(string code, Action<object> onReturn)
        {
            // The code string is handed to the message constructor as given. Nothing here checks
            // it for null or empty before sending.
            GameMsg_C2S_GetGiftCodeReward msg = new GameMsg_C2S_GetGiftCodeReward(code);
            CGameClient.Singleton.net.SendMessage(msg);

            // Stored after the send. A second gift-code request before the first reply leaves only
            // the newer callback in GetGiftCodeRewardRes.
            CGameClient.Singleton.activityMsgProcesser.GetGiftCodeRewardRes = onReturn;
        }

        #region 充值类活动
        /// <summary>
        /// Charge info and charge reward keep separate slots, GetActivityChargeInfoRes and
        /// GetActivityChargeRewardRes.
        /// </summary>
        public void SendMsg_GetActivityChargeInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityChargeInfo msg = new GameMsg_C2S_GetActivityChargeInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityChargeInfoRes = onReturn;
        }
        /// <summary>
        /// chargeNum is a uint and is passed straight into the reward request. Which charge tier it
        /// must match is up to the server.
        /// </summary>
        public void SendMsg_GetActivityChargeReward(uint chargeNum, Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityChargeReward msg = new GameMsg_C2S_GetActivityChargeReward(chargeNum);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityChargeRewardRes = onReturn;
        }

        /// <summary>
        /// Sends the text-info request and replaces whatever was in GetActivityTextInfoRes.
        /// </summary>
        public void SendMsg_GetActivityTextInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityTextInfo msg = new GameMsg_C2S_GetActivityTextInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityTextInfoRes = onReturn;
        }

        /// <summary>
        /// Online-time info fills GetActivityOnlineInfoRes. The online reward below uses
        /// GetActivityOnlineRewardRes.
        /// </summary>
        public void SendMsg_GetActOnlineInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityOnlineInfo msg = new GameMsg_C2S_GetActivityOnlineInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityOnlineInfoRes = onReturn;
        }
        public void SendMsg_GetActOnlineReward(ushort onlineTime, Action<object> onReturn)
        {
            // onlineTime is a ushort, so 0–65535 reaches the request without any cast.
            GameMsg_C2S_GetActivityOnlineReward msg = new GameMsg_C2S_GetActivityOnlineReward(onlineTime);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityOnlineRewardRes = onReturn;
        }

        /// <summary>
        /// Daily charge info and daily charge reward store into GetActivityDailyChargeInfoRes and
        /// GetActivityDailyChargeRewardRes.
        /// </summary>
        public void SendMsg_GetActDailyChargeInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetDailyChargeInfo msg = new GameMsg_C2S_GetDailyChargeInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityDailyChargeInfoRes = onReturn;
        }
        /// <summary>
        /// This method has the same name as the message class. After new, C# looks the name up as a
        /// type, so the next line calls the constructor of GameMsg_C2S_DailyChargeReward, not this
        /// method.
        /// </summary>
        public void GameMsg_C2S_DailyChargeReward(uint chargeNum, Action<object> onReturn)
        {
            GameMsg_C2S_DailyChargeReward msg = new GameMsg_C2S_DailyChargeReward(chargeNum);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityDailyChargeRewardRes = onReturn;
        }

        /// <summary>
        /// Compensation info stores into GetActivityCompensationInfoRes. The claim method below
        /// uses GetActivityCompensationRewardRes.
        /// </summary>
        public void SendMsg_GetActCompensationInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityCompensationInfo msg = new GameMsg_C2S_GetActivityCompensationInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityCompensationInfoRes = onReturn;
        }
        /// <summary>
        /// compensationID is a byte (0–255) and goes into GameMsg_C2S_GetActivityCompensation
        /// unchanged.
        /// </summary>
        public void SendMsg_GetActCompensationReward(byte compensationID, Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityCompensation msg = new GameMsg_C2S_GetActivityCompensation(compensationID);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActivityCompensationRewardRes = onReturn;
        }

        /// <summary>
        /// The time-limited-buy info request is GameMsg_C2S_GetActivityTimeLimitBuy. The purchase
        /// request below is GameMsg_C2S_DoActivityTimeLimitBuy, and each has its own reply slot.
        /// </summary>
        public void SendMsg_GetActTimeLimitBuyInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityTimeLimitBuy msg = new GameMsg_C2S_GetActivityTimeLimitBuy();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActTimeLimitBuyInfoRes = onReturn;
        }
        /// <summary>
        /// id is a byte (0–255). The callback replaces GetActTimeLimitBuyRewardRes after the send.
        /// </summary>
        public void SendMsg_GetActTimeLimitBuyReward(byte id, Action<object> onReturn)
        {
            GameMsg_C2S_DoActivityTimeLimitBuy msg = new GameMsg_C2S_DoActivityTimeLimitBuy(id);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActTimeLimitBuyRewardRes = onReturn;
        }

        /// <summary>
        /// Only the luck info request is offered here. Its reply slot is GetActLuckInfoRes.
        /// </summary>
        public void SendMsg_GetActLuckInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityLuckyInfo msg = new GameMsg_C2S_GetActivityLuckyInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActLuckInfoRes = onReturn;
        }

        /// <summary>
        /// Horn info and horn reward store into GetActHornInfoRes and GetActHornRewardRes.
        /// </summary>
        public void SendMsg_GetActHornInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityHornInfo msg = new GameMsg_C2S_GetActivityHornInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActHornInfoRes = onReturn;
        }
        /// <summary>
        /// id is a byte (0–255) and is passed into the horn reward request unchanged.
        /// </summary>
        public void SendMsg_GetActHornReward(byte id, Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityHornReward msg = new GameMsg_C2S_GetActivityHornReward(id);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActHornRewardRes = onReturn;
        }
        #endregion

        #region 每日步伐
        /// <summary>
        /// Task info and task reward use GetActTaskInfoRes and GetActTaskRewardRes on
        /// activityMsgProcesser.
        /// </summary>
        public void SendMsg_GetActTaskInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityTaskInfo msg = new GameMsg_C2S_GetActivityTaskInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActTaskInfoRes = onReturn;
        }
        /// <summary>
        /// taskId is already a byte, so no narrowing happens here, unlike the int-taking methods in
        /// this region.
        /// </summary>
        public void SendMsg_GetActTaskReward(byte taskId, Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityTaskReward msg = new GameMsg_C2S_GetActivityTaskReward(taskId);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActTaskRewardRes = onReturn;
        }
        #endregion

        #region 每日登录
        /// <summary>
        /// Day-login info, reward and select each keep their own reply slot.
        /// </summary>
        public void SendMsg_GetDayLoginInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetDayLoginInfo msg = new GameMsg_C2S_GetDayLoginInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetDayLoginInfoRes = onReturn;
        }

        /// <summary>
        /// The reward request carries no arguments. Which reward is granted is decided on the other
        /// side.
        /// </summary>
        public void SendMsg_GetDayLoginReward(Action<object> onReturn)
        {
            GameMsg_C2S_GetDayLoginReward msg = new GameMsg_C2S_GetDayLoginReward();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetDayLoginRewardRes = onReturn;
        }

        public void SendMsg_GetDayLoginSelect(int selectIndex, Action<object> onReturn)
        {
            // selectIndex is cast from int to byte. Unchecked, 2 stays 2 but 258 also becomes 2,
            // so two very different indexes can reach the server as the same value.
            GameMsg_C2S_GetDayLoginSelect msg = new GameMsg_C2S_GetDayLoginSelect((byte)selectIndex);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetDayLoginSelectRes = onReturn;
        }
        #endregion

        #region 3v3兄弟会战活动
        /// <summary>
        /// Puzzle info, open and reward store into GetActPuzzleRes, GetActPuzzleOpenRes and
        /// GetActPuzzleRewardRes.
        /// </summary>
        public void SendMsg_GetActPuzzleInfo(Action<object> onReturn)
        {
            GameMsg_C2S_GetActivityPuzzle msg = new GameMsg_C2S_GetActivityPuzzle();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActPuzzleRes = onReturn;
        }
        public void SendMsg_OpenActPuzzle(int pos, Action<object> onReturn)
        {
            // pos is narrowed from int to byte. Values outside 0–255 wrap, for example -1 becomes
            // 255 and 256 becomes 0.
            GameMsg_C2S_GetActivityPuzzleOpen msg = new GameMsg_C2S_GetActivityPuzzleOpen((byte)pos);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActPuzzleOpenRes = onReturn;
        }
        public void SendMsg_GetActPuzzleReward(int rewardID, Action<object> onReturn)
        {
            // rewardID goes through the same int-to-byte cast, so 300 reaches the server as 44.
            GameMsg_C2S_GetActivityPuzzleReward msg = new GameMsg_C2S_GetActivityPuzzleReward((byte)rewardID);
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActPuzzleRewardRes = onReturn;
        }
        #endregion

        #region 5选1活动
        /// <summary>
        /// Registration only. It reaches activityMsgProcesser through
        /// CSingleton&lt;CGameClient&gt;.Singleton rather than CGameClient.Singleton, and
        /// UpdateActivityCardInfo keeps the last callback.
        /// </summary>
        public void RegisterMsg_UpdateActivityCardInfo(Action<GameMsg_S2C_UpdateActivityCardInfo> onReturn)
        {
            UnityGMClient.Network.Utility.CSingleton<CGameClient>.Singleton.activityMsgProcesser.UpdateActivityCardInfo = onReturn;
        }
        public void SendMsg_GetActCardReward(byte[] rewardsID, Action<GameMsg_S2C_GetActivityCardRewardRes> onReturn)
        {
            // rewardsID is passed to the message constructor as the same array reference. This
            // method does not copy it or check it for null or empty.
            GameMSG_C2S_GetActivityCardReward msg = new GameMSG_C2S_GetActivityCardReward(rewardsID);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.activityMsgProcesser.GetActivityCardRewardRes = onReturn;
        }
        #endregion

        #region 商城打折
        /// <summary>
        /// Registration only. It fills SyncRechargeBuyInfo, which is separate from the
        /// GetActRechargeBuyRes slot used by the request below.
        /// </summary>
        public void RegisterMsg_UpdateActRechargeBuyInfo(Action<object> onReturn)
        {
            UnityGMClient.Network.Utility.CSingleton<CGameClient>.Singleton.activityMsgProcesser.SyncRechargeBuyInfo = onReturn;
        }
        public void SendMsg_GetActRechargeBuyInfo(Action<object> onReturn)
        {
            // Sends the recharge-buy info request and replaces GetActRechargeBuyRes after the
            // send.
            GameMsg_C2S_GetActivityRechargeBuy msg = new GameMsg_C2S_GetActivityRechargeBuy();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.activityMsgProcesser.GetActRechargeBuyRes = onReturn;
        }
        #endregion

        #endregion

        #region ChatModule

        /// <summary>
        /// Sends the caller-built chat message and stores no reply callback. The chat callbacks are
        /// filled only by the Reg methods that follow.
        /// </summary>
        public void SendMsgChat(GameMsg_C2S_Chat msg)
        {
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Fills chatProcesser.onChatCallBack, one of the four chat slots RemoveAllChatRegisterMsg
        /// clears.
        /// </summary>
        public void RegPushMsgChatInfo(MsgCallbackChatHandle handle)
        {
            CGameClient.Singleton.chatProcesser.onChatCallBack = handle;
        }

        /// <summary>
        /// Fills onChatPrivToSelfCallback. A later call replaces the earlier handler.
        /// </summary>
        public void RegPushMsgChatPrivToSelf(PushMsgChatPrivToSelfHandle handle)
        {
            CGameClient.Singleton.chatProcesser.onChatPrivToSelfCallback = handle;
        }
        /// <summary>
        /// Fills onSyncAutoChatInfoCallback with the caller's PushMsgSyncAutoChatInfo delegate.
        /// </summary>
        public void RegPushMsgSyncAutoChatInfo(PushMsgSyncAutoChatInfo handle)
        {
            CGameClient.Singleton.chatProcesser.onSyncAutoChatInfoCallback = handle;
        }

        /// <summary>
        /// Fills onChatAutoSpeechResCallback. This is the only method here that sets that slot.
        /// </summary>
        public void RegPushMsgChatAutoSpeech(PushMsgChatAutoSpeechRes handle)
        {
            CGameClient.Singleton.chatProcesser.onChatAutoSpeechResCallback = handle;
        }

        /// <summary>
        /// Sets all four chat slots to null, which are exactly the four that the Reg methods above
        /// assign.
        /// </summary>
        public void RemoveAllChatRegisterMsg()
        {
            CGameClient.Singleton.chatProcesser.onChatCallBack = null;
            CGameClient.Singleton.chatProcesser.onChatPrivToSelfCallback = null;
            CGameClient.Singleton.chatProcesser.onSyncAutoChatInfoCallback = null;
            CGameClient.Singleton.chatProcesser.onChatAutoSpeechResCallback = null;
        }

        #endregion ChatModule

        //////////////////////////////////////////////////////////////////////////
        #region CheckIn

        /// <summary>
        /// { CG->S } PushMsgGetCheckInfo, PushMessage, Server push checkin's info to user.}
        /// </summary>
        /// <param name="handle"></param>
        public void RegPushMsgCheckInInfo(PushMsgGetCheckInInfoHandle handle)
        {
            // Registration only. This slot is the one RemoveAllCheckInRegisterMsg clears.
            CGameClient.Singleton.checkInMsgProgresser.onPushMsgGetCheckInfoInfo = handle;
        }

        /// <summary>
        ///  { CG->S } SendMsgCheckIn, Request, User call this method to check in }
        /// </summary>
        /// <param name="sendMsg"></param>
        /// <param name="handle"></param>
        public void SendMsgCheckIn(GameMsg_C2S_CheckIn sendMsg, MsgCallbackCheckInHandle handle)
        {  
            // Unlike most SendMsg methods in the earlier regions, this one stores the handler
            // before the message is sent. The message itself is built by the caller.
            CGameClient.Singleton.checkInMsgProgresser.onCheckInCallback = handle;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        /// <summary>
        /// { CG->S } SendMsgFillCheckIn, Request, User call this method to fill checkIn }
        /// </summary>
        /// <param name="sendMsg"></param>
        /// <param name="handle"></param>
        public void SendMsgFillCheckIn(GameMsg_C2S_FillCheckIn sendMsg, MsgCallbackFillCheckInHandle handle)
        {
            // Stores the fill-check-in callback before sending. A repeated call replaces
            // onFillCheckInCallback.
            CGameClient.Singleton.checkInMsgProgresser.onFillCheckInCallback = handle;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        /// <summary>
        ///  { CG->S } SendMsgGetCumulativeCheckInReward, Request, User call this method to get reward for checked day in month }
        /// </summary>
        /// <param name="sendMsg"></param>
        /// <param name="handle"></param>
        public void SendMsgGetCumulativeCheckInReward(GameMsg_C2S_CheckIn_Reward sendMsg, MsgCallbackGetCumulativeCheckInHandle handle)
        {
            // Stores the cumulative-reward callback, then sends the caller's
            // GameMsg_C2S_CheckIn_Reward.
            CGameClient.Singleton.checkInMsgProgresser.onGetCumulativeCheckInCallback = handle;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        public void RemoveAllCheckInRegisterMsg()
        {
            // Clears only the push slot. The three check-in reply slots keep their last callbacks.
            CGameClient.Singleton.checkInMsgProgresser.onPushMsgGetCheckInfoInfo = null;
        }

        #endregion CheckIn

		//////////////////////////////////////////////////////////////////////////
        #region Couple

		private CoupleMsgProcesser Processer { get { return CSingleton<CGameClient>.Singleton.coupleMsgProcesser; } }
		/// <summary>
		/// Net and Processer read CSingleton&lt;CGameClient&gt;.Singleton on every access. The
		/// couple methods therefore always use the current connection and couple processor and
		/// never cache a reference.
		/// </summary>
		private TCPConnect Net { get { return CSingleton<CGameClient>.Singleton.net; } }

        // { C2S_MSG_RequestSingleList }
        public void SendMsg_Couple_RequestSingleList(Action<GameMSG_S2C_RequestSingleListResult> onReturn)
        {
			// Sends the single-list request, then stores onReturn in OnRequestSingleListReturn.
			GameMSG_C2S_RequestSingleList msg = new GameMSG_C2S_RequestSingleList();
			Net.SendMessage(msg);

			Processer.OnRequestSingleListReturn = onReturn;
        }

        // { C2S_MSG_SendCoupleRequest }
		public void SendMsg_Couple_SendCoupleRequest(uint targetId, byte type, string content,
			Action<GameMSG_S2C_SendCoupleRequestSuc> onSuccess, Action<GameMsg_S2C_SendCoupleRequestFail> onFail)
        {
			// targetId, type and content go into the message unchanged. Afterwards two slots are
			// replaced together, so a later couple request discards both the earlier success and
			// failure callbacks.
			GameMSG_C2S_SendCoupleRequest msg = new GameMSG_C2S_SendCoupleRequest(targetId, type, content);
			Net.SendMessage(msg);

			Processer.OnSendCoupleRequestSuccess = onSuccess;
			Processer.OnSendCoupleRequestFail = onFail;
        }

        // { C2S_MSG_ProcessLoveLetter }
		public void SendMsg_Couple_ProcessLoveLetter(uint targetId, bool accept, Action<GameMSG_S2C_LoveLetterReply> onResult)
        {
			// accept is the only decision sent with targetId. The result lands in
			// OnProcessLoveLetterResult, a different slot from OnLoveLetterReply even though both
			// are typed with GameMSG_S2C_LoveLetterReply.
			GameMSG_C2S_ProcessLoveLetter msg = new GameMSG_C2S_ProcessLoveLetter(targetId, accept);
			Net.SendMessage(msg);

			Processer.OnProcessLoveLetterResult = onResult;
        }

        // { C2S_MSG_CoupleSeparateRequest }
		public void SendMsg_Couple_CoupleSeparateRequest(uint targetId, Action<GameMsg_S2C_CoupleSeparateRequestSuc> onSuccess, Action<GameMsg_S2C_CoupleSeparateRequestFail> onFail)
        {
			// As with the couple request, success and failure get separate slots, and both are
			// replaced on each call.
			GameMsg_C2S_CoupleSeparateRequest msg = new GameMsg_C2S_CoupleSeparateRequest(targetId);
			Net.SendMessage(msg);

			Processer.OnCoupleSeparateRequestSuccess = onSuccess;
			Processer.OnCoupleSeparateRequestFail = onFail;
        }

        // { C2S_MSG_GetCoupleInfo }
		public void SendMsg_Couple_GetCoupleInfo(uint targetId, Action<GameMSG_S2C_GetCoupleInfoResult> onReturn)
        {
			// Sends the info request for targetId and stores onReturn in OnCoupleInfoReturn after
			// the send.
			GameMsg_C2S_GetCoupleInfo msg = new GameMsg_C2S_GetCoupleInfo(targetId);
			Net.SendMessage(msg);

			Processer.OnCoupleInfoReturn = onReturn;
        }

		// { C2S_MSG_ChangeLoveDeclaration }
		public void SendMsg_Couple_ChangeLoveDeclaration(uint dbIndexID, string strLoveDeclaration)
		{
			// Fire-and-forget. No handler is stored, so this method does not observe the outcome
			// of the change.
			GameMSG_C2S_ChangeLoveDeclaration msg = new GameMSG_C2S_ChangeLoveDeclaration(dbIndexID, strLoveDeclaration);
			Net.SendMessage(msg);
		}

		// { S2C_MSG_ReceiveCoupleRequest }
		public void RegMsg_Couple_ReceiveCoupleRequest(Action<GameMsg_S2C_ReceiveCoupleRequest> onReceive)
		{
			// Registration only, filling OnReceiveCoupleRequest on the couple processor.
			Processer.OnReceiveCoupleRequest = onReceive;
		}

		// { S2C_MSG_LoveLetterReply }
		public void RegMsg_Couple_LoveLetterReply(Action<GameMSG_S2C_LoveLetterReply> onReplay)
		{
			// Fills OnLoveLetterReply. This slot is separate from OnProcessLoveLetterResult, which
			// SendMsg_Couple_ProcessLoveLetter fills.
			Processer.OnLoveLetterReply = onReplay;
		}

		// { S2C_MSG_NotifydHasBeenSeparated }
		public void RegMsg_Couple_NotifySeparated(Action<GameMsg_S2C_NotifydHasBeenSeparated> onNotifySeparated)
		{
			// Fills OnNotifySeparated with the caller's handler.
			Processer.OnNotifySeparated = onNotifySeparated;
		}

		// { S2C_MSG_UpdateCoupleIntimacy }
		public void RegMsg_Couple_UpdateCoupleIntimacy(Action<GameMSG_S2C_UpdateCoupleIntimacy> onUpdateIntimacy)
		{
			// Fills OnUpdateIntimacy. A later call replaces the earlier handler.
			Processer.OnUpdateIntimacy = onUpdateIntimacy;
		}

		// { S2C_MSG_UpdateCoupleName }
		public void RegMsg_Couple_UpdateCoupleName(Action<GameMSG_S2C_UpdateCoupleName> onUpdateCoupleName)
		{
			// Fills OnUpdateCoupleName with the caller's handler.
			Processer.OnUpdateCoupleName = onUpdateCoupleName;
		}

		// { S2C_MSG_NotifyChangeLoveDeclaration }
		public void RegMsg_Couple_NotifyChangeLoveDeclaration(Action<GameMSG_S2C_NotifyChangeLoveDeclaration> onChange)
		{
			// Fills OnNotifyChangeLoveDeclaration. This is the only couple slot here tied to
			// love-declaration changes.
			Processer.OnNotifyChangeLoveDeclaration = onChange;
		}

		public void RegMsg_Couple_PushCoupleInfo(Action<GameMSG_S2C_PushCoupleInfo> onPush)
		{
			// Fills OnPushCoupleInfo with a GameMSG_S2C_PushCoupleInfo handler.
			Processer.OnPushCoupleInfo = onPush;
		}

        public void RegMsg_Couple_PushUsedRing(Action<GameMsg_S2C_SyncUsedRing> onPush)
        {
            // Fills OnPushUsedRing with a GameMsg_S2C_SyncUsedRing handler.
            Processer.OnPushUsedRing = onPush;
        }

        // create wedding room notify({ CG->S } NotifyCreateWeddingRoom)
        public void RegMsg_NotifyCreateWeddingRoom(Action<GameMsg_S2C_NotifyCreateWeddingRoom> onReturn)
        {
            // Registration only. It fills OnNotifyCreateWeddingRoom and sends nothing.
            Processer.OnNotifyCreateWeddingRoom = onReturn;
        }

        // apply for divorce({ CG->S } SendMsgApplyForDivorce)
        public void SendMsg_ApplyForDivorce(Action<GameMsg_S2C_ApplyForDivorceRes> onReturn)
        {
            // Here the handler is stored before the request is built and sent. The request carries
            // no arguments.
            Processer.OnApplyForDivorcesRes = onReturn;
            GameMsg_C2S_ApplyForDivorce msg = new GameMsg_C2S_ApplyForDivorce();
            Net.SendMessage(msg);
        }
        
        // notified divorced({ CG->S } RegNotifyDivorced)
        public void RegMsg_NotifyDivorced(Action<GameMsg_S2C_NotifyDivorced> onReturn)
        {
            // Fills OnNotifyDivorced with the caller's handler.
            Processer.OnNotifyDivorced = onReturn;
        }
        public void UnregMsg_Couple_All()
        {
            // Leaves the clearing to ClearAllRegMsg on the couple processor, so which slots are
            // reset is decided there.
            Processer.ClearAllRegMsg();
        }

        // { S2C_MSG_SyncCoupleAction }
        public void RegMsg_SyncCoupleAction(Action<GameMsg_S2C_CoupleAction_Sync> onReturn)
        {
            // Fills OnSyncCoupleAction with a GameMsg_S2C_CoupleAction_Sync handler.
            Processer.OnSyncCoupleAction = onReturn;
        }

		// { S2C_MSG_RemoveCoupleAction }
		public void RegMsg_RemoveCoupleAction(Action<GameMsg_S2C_CoupleAction_Remove> onReturn)
		{
			// Fills OnRemoveCoupleAction with a GameMsg_S2C_CoupleAction_Remove handler.
			Processer.OnRemoveCoupleAction = onReturn;
		}

        // { C2S_MSG_ChangeCoupleActionState }
        public void SendMsg_ChangeCoupleActionState(uint actionId, bool use, Action<GameMsg_S2C_CoupleAction_ChangeStateRes> onReturn)
        {
            // actionId and the use flag are sent together. The reply slot
            // OnChangeCoupleActionState is filled only after the send.
            GameMsg_C2S_CoupleAction_ChangeState msg = new GameMsg_C2S_CoupleAction_ChangeState(actionId, use);
            Net.SendMessage(msg);

            Processer.OnChangeCoupleActionState = onReturn;
        }

		#region CoupleDiary

		public void SendMsg_CoupleDiary_CheckIn()
		{
			// Sends the diary check-in with no handler. The matching OnCoupleDiaryCheckInRes slot
			// is filled only by RegMsg_NotifyCoupleDiary_CheckIn.
			GameMsg_C2S_CoupleDiary_CheckIn msg = new GameMsg_C2S_CoupleDiary_CheckIn();
			Net.SendMessage(msg);
		}

		public void RegMsg_NotifyCoupleDiary_CheckIn(Action<GameMsg_S2C_CoupleDiary_CheckInRes> onReturn)
		{
			// Fills OnCoupleDiaryCheckInRes. Calling this before SendMsg_CoupleDiary_CheckIn puts
			// a handler in that slot first.
			Processer.OnCoupleDiaryCheckInRes = onReturn;
		}

		public void SendMsg_CoupleDiary_Publish(Action<GameMsg_S2C_CoupleDiary_PublishRes> onReturn)
		{
			GameMsg_C2S_CoupleDiary_Publish msg = new GameMsg_C2S_CoupleDiary_Publish();
			// The publish callback is stored before the message is sent.
			Processer.OnCoupleDiaryPublishRes = onReturn;
			Net.SendMessage(msg);
		}

        public void RegMsgCoupleDiarySynInfo(Action<GameMsg_S2C_CoupleDiary_SynInfo> onReturn)
		{
			// Fills OnCoupleDiarySynInfo with a GameMsg_S2C_CoupleDiary_SynInfo handler.
			Processer.OnCoupleDiarySynInfo = onReturn;
		}


        #endregion

		#endregion Couple

        #region DanceGroup
        /// <summary>
        /// The dance-group methods take a message the caller has built and store the handler before
        /// sending it. The delegate types used for these slots are declared at the bottom of this
        /// class.
        /// </summary>
        public void PushDanceGroup_SyncInfoHandle(PushDanceGroup_SyncInfo handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushDanceGroup_SyncInfo = handle;
        }
        /// <summary>
        /// Fills pushMsgDanceGroup_SyncFacility, which RemoveAllDanceGroupRegisterMsg clears.
        /// </summary>
        public void PushMsgDanceGroup_SyncFacilityHandle(PushMsgDanceGroup_SyncFacility handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroup_SyncFacility = handle;
        }

        /// <summary>
        /// Stores the list reply in danceGroup_GetListRes, then sends the caller's list query.
        /// </summary>
        public void SendMsgGetDanceGroupList(GameMsg_C2S_DanceGroup_GetList msg, DanceGroup_GetListRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.danceGroup_GetListRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }
        /// <summary>
        /// Stores the callback in getSelfApplyListRes before sending.
        /// </summary>
        public void SendMsgGetSelfApplyList(GameMsg_C2S_DanceGroup_GetSelfApplyList msg, DanceGroup_GetSelfApplyListRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.getSelfApplyListRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Search results go to searchGroupRes. A new search replaces the previous callback.
        /// </summary>
        public void SendMsgSearchGroup(GameMsg_C2S_DanceGroup_SearchGroup msg, DanceGroup_SearchGroupRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.searchGroupRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the apply callback in applyRes, then sends the apply message.
        /// </summary>
        public void SendMsgDanceGroupApply(GameMsg_C2S_DanceGroup_Apply msg, DanceGroup_ApplyRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.applyRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the cancel-apply callback in cancelApplyRes, then sends.
        /// </summary>
        public void SendMsgDanceGroup_CancelApply(GameMsg_C2S_DanceGroup_CancelApply msg, DanceGroup_CancelApplyRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.cancelApplyRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the create callback in createResRes, which is typed by the
        /// DanceGroup_CreateResRes delegate below.
        /// </summary>
        public void SendMsgDanceGroupCreate(GameMsg_C2S_DanceGroup_Create msg, DanceGroup_CreateResRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.createResRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Fire-and-forget. No handler is stored for the photo change.
        /// </summary>
        public void SendMsgDanceGroupChangedPhoto(GameMsg_C2S_DanceGroup_ChangedPhoto msg)
        {
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// The rename reply goes to renameRes. A separate push slot, pushMsgDanceGroupRename, is
        /// filled by the next method.
        /// </summary>
        public void SendMsgDanceGroupRename(GameMsg_C2S_DanceGroup_Rename msg, DanceGroup_RenameRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.renameRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Push registration for renames, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupRenameHandle(PushMsgDanceGroupRename handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupRename = handle;
        }

        /// <summary>
        /// The announcement reply goes to updateAnnouncementRes. The push variant uses its own slot
        /// below.
        /// </summary>
        public void SendMsgUpdateAnnouncement(GameMsg_C2S_DanceGroup_UpdateAnnouncement msg, DanceGroup_UpdateAnnouncementRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.updateAnnouncementRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Push registration for announcement changes, one of the slots the RemoveAll method nulls.
        /// </summary>
        public void PushMsgDanceGroupUpdateAnnouncementHandle(PushMsgDanceGroupUpdateAnnouncement handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupUpdateAnnouncement = handle;
        }

        /// <summary>
        /// Stores the add-title callback in addTitleRes, then sends.
        /// </summary>
        public void SendMsgDanceGroupAddTitle(GameMsg_C2S_DanceGroup_AddTitle msg, DanceGroup_AddTitleRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.addTitleRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// The update-title reply goes to updateTitleRes. The matching push slot is set by the next
        /// method.
        /// </summary>
        public void SendMsgDanceGroupUpdateTitle(GameMsg_C2S_DanceGroup_UpdateTitle msg, DanceGroup_UpdateTitleRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.updateTitleRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }
        /// <summary>
        /// Push registration for title updates, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupUpdateTitleHandle(PushMsgDanceGroupUpdateTitle handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupUpdateTitle = handle;
        }
        /// <summary>
        /// The remove-title reply slot is named removeTitle, without the Res suffix that its
        /// neighbours carry.
        /// </summary>
        public void SendMsgDanceGroupRemoveTitle(GameMsg_C2S_DanceGroup_RemoveTitle msg, DanceGroup_RemoveTitleRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.removeTitle = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }
        /// <summary>
        /// Push registration for title removal, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupRemoveTitleHandle(PushMsgDanceGroupRemoveTitle handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupRemoveTitle = handle;
        }

        /// <summary>
        /// Stores the leader-change callback in changeLeaderRes before sending.
        /// </summary>
        public void SendMsgDanceGroupChangeLeader(GameMsg_C2S_DanceGroup_ChangeLeader msg, DanceGroup_ChangeLeaderRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.changeLeaderRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Push registration for leader changes, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupChangeLeaderHandle(PushMsgDanceGroupChangeLeader handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupChangeLeader = handle;
        }

        /// <summary>
        /// The dismiss callback goes into dismissRes. Unlike the other reply slots here,
        /// RemoveAllDanceGroupRegisterMsg also sets this one to null.
        /// </summary>
        public void SendMsgDanceGroupDismiss(GameMsg_C2S_DanceGroup_Dismiss msg, DanceGroup_DismissRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.dismissRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }
        /// <summary>
        /// Push registration for dismissal, separate from the dismissRes reply slot.
        /// </summary>
        public void PushMsgDanceGroupDismissHandle(PushMsgDanceGroupDismiss handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupDismiss = handle;
        }

        /// <summary>
        /// Stores the mail callback in sendMailRes, then sends.
        /// </summary>
        public void SendMsgDanceGroupSendMail(GameMsg_C2S_DanceGroup_SendMail msg, DanceGroup_SendMailRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.sendMailRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }



        /// <summary>
        /// Stores the assign-title callback in assignTitleRes, then sends.
        /// </summary>
        public void SendMsgDanceGroupAssignTitle(GameMsg_C2S_DanceGroup_AssignTitle msg, DanceGroup_AssignTitleRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.assignTitleRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }
        /// <summary>
        /// Push registration for title assignment, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupAssignTitleHandle(PushMsgDanceGroupAssignTitle handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupAssignTitle = handle;
        }

        /// <summary>
        /// Stores the kick callback in kickMemberRes, then sends.
        /// </summary>
        public void SendMsgDanceGroupKickMember(GameMsg_C2S_DanceGroup_KickMember msg, DanceGroup_KickMemberRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.kickMemberRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// The apply-list reply slot is named getApplyList. It is replaced on each call.
        /// </summary>
        public void SendMsgDanceGroupGetApplyList(GameMsg_C2S_DanceGroup_GetApplyList msg, DanceGroup_GetApplyListRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.getApplyList = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// A single reply to one application goes to replyApplyRes. The batch variant below has its
        /// own slot.
        /// </summary>
        public void SendMsgDanceGroupReplyApply(GameMsg_C2S_DanceGroup_ReplyApply msg, DanceGroup_ReplyApplyRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.replyApplyRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Batch replies store into batchReplyApplyRes, so a single reply and a batch reply can
        /// both be pending with separate callbacks.
        /// </summary>
        public void SendMsgDanceGroupBatchReplyApply(GameMsg_C2S_DanceGroup_BatchReplyApply msg, DanceGroup_BatchReplyApplyRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.batchReplyApplyRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Fills pushMsgDanceGroupeApplyApplyInvalid, whatever the method name says.
        /// </summary>
        public void PushMsgDanceGroupeApplyNotAllowHandle(PushMsgDanceGroupeApplyApplyInvalid handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupeApplyApplyInvalid = handle;
        }

        /// <summary>
        /// Fills pushMsgDanceGroupeUpdateMemberInfo, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupeUpdateMemberInfoHandle(PushMsgDanceGroupeUpdateMemberInfo handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupeUpdateMemberInfo = handle;
        }

        /// <summary>
        /// Fills pushMsgDanceGroupeMemberIn, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupeMemberInHandle(PushMsgDanceGroupeMemberIn handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupeMemberIn = handle;
        }

        /// <summary>
        /// Fills pushMsgDanceGroupemberOut; the method and field names are used here exactly as
        /// declared.
        /// </summary>
        public void PushMsgDanceGroupemberOutHandle(PushMsgDanceGroupemberOut handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupemberOut = handle;
        }

        /// <summary>
        /// The method name says MemberBuild, but the slot filled is
        /// pushMsgDanceGroupResetContribute, with delegate type PushMsgDanceGroupResetContribute.
        /// </summary>
        public void PushMsgDanceGroupMemberBuildHandle(PushMsgDanceGroupResetContribute handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupResetContribute = handle;
        }

        /// <summary>
        /// Stores the apply-setting read callback in getApplySettingRes before sending.
        /// </summary>
        public void SendMsgGetApplySetting(GameMsg_C2S_DanceGroup_GetApplySetting msg, DanceGroup_GetApplySettingRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.getApplySettingRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// The apply-setting update uses updateApplySettingRes, separate from the read slot above.
        /// </summary>
        public void SendMsgDanceGroupUpdateApplySetting(GameMsg_C2S_DanceGroup_UpdateApplySetting msg, DanceGroup_UpdateApplySettingRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.updateApplySettingRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the record-list callback in getRecordListRes, then sends.
        /// </summary>
        public void SendMsgDanceGroupGetRecordList(GameMsg_C2S_DanceGroup_GetRecordList msg, DanceGroup_GetRecordListRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.getRecordListRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Sign-in for the group stores into signRes; the method name is used here as declared.
        /// </summary>
        public void SengMsgDanceGroupSign(GameMsg_C2S_DanceGroup_Sign msg, DanceGroupSignRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.signRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the draw-lots callback in drawLotsRes, then sends.
        /// </summary>
        public void SendMsgDanceGroupDrawLots(GameMsg_C2S_DanceGroup_DrawLots msg, DanceGroupDrawLotsRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.drawLotsRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// The facility update reply goes to updateFacilityRes. The push variant has its own slot
        /// below.
        /// </summary>
        public void SendMsgUpdateFacility(GameMsg_C2S_DanceGroup_UpdateFacility msg, DanceGroupUpdateFacilityRes res)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.updateFacilityRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Push registration for facility updates, cleared by RemoveAllDanceGroupRegisterMsg.
        /// </summary>
        public void PushMsgDanceGroupUpdateFacilityHandle(PushMsgDanceGroupUpdateFacility handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupUpdateFacility = handle;
        }

        /// <summary>
        /// The quit callback uses the DanceGroupQuitHandle delegate and the danceGroupQuitHandle
        /// slot.
        /// </summary>
        public void SendMsgQuitDanceGroup(GameMsg_C2S_DanceGroup_Quit msg, DanceGroupQuitHandle handle)
        {
            CGameClient.Singleton.danceGroupMsgProcesser.danceGroupQuitHandle = handle;
            CGameClient.Singleton.net.SendMessage(msg);
        }



        public void RemoveAllDanceGroupRegisterMsg()
        {
            // Nulls 15 push slots, one for each Push...Handle method in this region, plus the
            // dismissRes reply slot. All other reply slots keep their last callbacks.
            CGameClient.Singleton.danceGroupMsgProcesser.pushDanceGroup_SyncInfo = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroup_SyncFacility = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupRename = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupUpdateAnnouncement = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupUpdateTitle = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupRemoveTitle = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupChangeLeader = null;
            CGameClient.Singleton.danceGroupMsgProcesser.dismissRes = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupDismiss = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupAssignTitle = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupemberOut = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupResetContribute = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupeApplyApplyInvalid = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupeUpdateMemberInfo = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupeMemberIn = null;
            CGameClient.Singleton.danceGroupMsgProcesser.pushMsgDanceGroupUpdateFacility = null;
        }

        #endregion

        #region DancePartyModule
        /// <summary>
        /// The dance-party requests store their reply callback before sending the caller's message.
        /// </summary>
        public void SendMsgRetainDanGrade(GameMsg_C2S_RetainDanceGradeReq msg, MsgCallbackRetainDanceGradeRes res)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.callbackRetainDanceGradeRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the treasure callback in callbackOpenDancePartyTreasure, then sends.
        /// </summary>
        public void SendMsgOpenTreasure(GameMsg_C2S_OpenDancePartyTreasure msg, MsgCallbackOpenDancePartyTreasure res)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.callbackOpenDancePartyTreasure = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the exchange-list refresh callback in callbackRefreshExchangeRes, then sends.
        /// </summary>
        public void SendMsgRefreshExchangeGoods(GameMsg_C2S_RefreshDancePartyExchangeList msg, MsgCallbackRefreshExchangeRes res)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.callbackRefreshExchangeRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Stores the exchange callback in callbackExchangeGoodRes, then sends.
        /// </summary>
        public void SendMsgExchangeGood(GameMsg_C2S_ExchangeDancePartyExchangeID msg, MsgCallbackExchangeGoodRes res)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.callbackExchangeGoodRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Unlocking an exchange slot uses callbackUnlockExchangeGoodRes, separate from the
        /// exchange itself.
        /// </summary>
        public void SendMsgUnLockExchangeGood(GameMsg_C2S_UnlockDancePartyExchangeID msg, MsgCallbackUnlockExchangeGoodRes res)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.callbackUnlockExchangeGoodRes = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        /// <summary>
        /// Push registration for party info, one of the three slots RemoveAllDancePartyRegisterMsg
        /// clears.
        /// </summary>
        public void PushMsgDancePartyInfoHandle(PushMsgDancePartyInfo handle)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.onPushMsgDancePartyInfo = handle;
        }
        /// <summary>
        /// Push registration for grade retention. It is separate from callbackRetainDanceGradeRes,
        /// which SendMsgRetainDanGrade sets.
        /// </summary>
        public void PushMsgRetainDanceGradeHandle(PushMsgRetainDanceGrade handle)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.onPushMsgRetainDanceGrade = handle;
        }

        /// <summary>
        /// Push registration for grade upgrades, cleared by RemoveAllDancePartyRegisterMsg.
        /// </summary>
        public void PushMsgUpgradeDanceGradeHandle(PushMsgUpgradeDanceGrade handle)
        {
            CGameClient.Singleton.dancePartyMsgProcesser.onPushMsgUpgradeDanceGrade = handle;
        }

        public void RemoveAllDancePartyRegisterMsg()
        {
            // Clears the three push slots only. The five request callbacks above stay in place.
            CGameClient.Singleton.dancePartyMsgProcesser.onPushMsgDancePartyInfo = null;
            CGameClient.Singleton.dancePartyMsgProcesser.onPushMsgRetainDanceGrade = null;
            CGameClient.Singleton.dancePartyMsgProcesser.onPushMsgUpgradeDanceGrade = null;
        }

        #endregion

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolUpdateBaseInfo(PushMsgIdolUpdateBaseInfo handle)
        {
            // The idol push registrations below each fill one slot on idolMsgProcesser.
            // RemoveAllIdolRegisterMsg clears all twelve of them.
            CGameClient.Singleton.idolMsgProcesser.onIdolUpdateBaseInfoHandle = handle;
        }

        //  { CG->S } PushMessage. Server push event info to user. }
        public void RegPushMsgIdolSyncRoleInfo(PushMsgIdolSyncRoleInfo handle)
        {
            // Fills onIdolSyncRoleInfoHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolSyncRoleInfoHandle = handle;
        }

        //  { CG->S } PushMessage. Server push event info to user. }
        public void RegPushMsgIdolSyncGroupInfo(PushMsgIdolSyncGroupInfo handle)
        {
            // Fills onIdolSyncGroupInfoHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolSyncGroupInfoHandle = handle;
        }

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolNotifyRename(PushMsgIdolNotifyRename handle)
        {
            // Fills onIdolNotifyRenameHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyRenameHandle = handle;
        }

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolNotifyChangeLeader(PushMsgIdolNotifyChangeLeader handle)
        {
            // Fills onIdolNotifyChangeLeaderHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyChangeLeaderHandle = handle;
        }

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolNotifyDismiss(PushMsgIdolNotifyDismiss handle)
        {
            // Fills onIdolNotifyDismissHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyDismissHandle = handle;
        }

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolNotifyApplyInvalid(PushMsgIdolNotifyApplyInvalid handle)
        {
            // Fills onIdolNotifyApplyInvalidHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyApplyInvalidHandle = handle;
        }

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolUpdateMemberInfo(PushMsgIdolUpdateMemberInfo handle)
        {
            // Fills onIdolUpdateMemberInfoHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolUpdateMemberInfoHandle = handle;
        }

        //  { CG->S } PushMessage, Server push event info to user. }
        public void RegPushMsgIdolNotifyMemberIn(PushMsgIdolNotifyMemberIn handle)
        {
            // Fills onIdolNotifyMemberInHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyMemberInHandle = handle;
        }

        /// <summary>
        /// { CG->S } PushMessage, Server push event info to user.
        /// </summary>
        /// <param name="handle"></param>
        public void RegPushMsgIdolNotifyMemberOut(PushMsgIdolNotifyMemberOut handle)
        {
            // Fills onIdolNotifyMemberOutHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyMemberOutHandle = handle;
        }

        /// <summary>
        ///  { CG->S } PushMessage, Server push to user.
        /// </summary>
        /// <param name="handle"></param>
        public void RegPushMsgIdolNotifyApply(PushMsgIdolNotifyApply handle)
        {
            // Fills onIdolNotifyApplyHandle with the caller's handler.
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyApplyHandle = handle;
        }

        /// <summary>
        /// This one slot takes a plain Action&lt;GameMsg_S2C_Idol_NotifyFinisNotice&gt; instead of
        /// a named delegate. It is still cleared by RemoveAllIdolRegisterMsg.
        /// </summary>
        public void RegPushMsgFinishNotice(Action<GameMsg_S2C_Idol_NotifyFinisNotice> handle)
        {
            CGameClient.Singleton.idolMsgProcesser.notifyFinishNotice = handle;
        }

        public void RemoveAllIdolRegisterMsg()
        {
            // Clears the twelve idol push slots. Every request callback stored by the SendMsg_Idol
            // methods below is left untouched.
            CGameClient.Singleton.idolMsgProcesser.onIdolSyncGroupInfoHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolSyncRoleInfoHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolUpdateMemberInfoHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyApplyInvalidHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyChangeLeaderHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyDismissHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyMemberInHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyMemberOutHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyRenameHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolUpdateBaseInfoHandle = null;
            CGameClient.Singleton.idolMsgProcesser.onIdolNotifyApplyHandle = null;
            CGameClient.Singleton.idolMsgProcesser.notifyFinishNotice = null;
        }


        //  { CG->S } Request, User call this method to get group list. }
        public void SendMsg_Idol_GetGroupList(GameMsg_C2S_Idol_GetList sendMsg, MsgCallbackIdolGetListRes onReturn)
        {
            // The idol requests store the callback first and then send the caller's message. A
            // repeat call replaces the stored callback.
            CGameClient.Singleton.idolMsgProcesser.onIdolGetListResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to search a group. }
        public void SendMsg_Idol_SearchGroup(GameMsg_C2S_Idol_SearchGroup sendMsg, MsgCallbackIdolSearchGroupRes onReturn)
        {
            // Stores the search callback in onIdolSearchGroupResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolSearchGroupResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to apply to join a group. }
        public void SendMsg_Idol_Apply(GameMsg_C2S_Idol_Apply sendMsg, MsgCallbackIdolApplyRes onReturn)
        {
            // Manual apply stores into onIdolApplyResHandle. Auto-apply below uses its own slot.
            CGameClient.Singleton.idolMsgProcesser.onIdolApplyResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to apply to join a group. }
        public void SendMsg_Idol_AutoApply(GameMsg_C2S_Idol_AutoApply sendMsg, MsgCallbackIdolAutoApplyRes onReturn)
        {
            // Auto-apply stores into onIdolAutoApplyResHandle, separate from manual apply.
            CGameClient.Singleton.idolMsgProcesser.onIdolAutoApplyResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to cancel the apply. }
        public void SendMsg_Idol_CancelApply(GameMsg_C2S_Idol_CancelApply sendMsg, MsgCallbackIdolCancelApplyRes onReturn)
        {
            // Stores the cancel-apply callback in onIdolCancelApplyResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolCancelApplyResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to send create group request to server. }
        public void SendMsg_Idol_CreateGroup(GameMsg_C2S_Idol_Create sendMsg, MsgCallbackIdolCreateGroupRes onReturn)
        {
            // Stores the create-group callback in onIdolCreateGroupResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolCreateGroupResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to send changed photo request to server. }
        public void SendMsg_Idol_ChangeGroupLogo(GameMsg_C2S_Idol_ChangedLogo sendMsg)
        {
            // Fire-and-forget. No handler is stored for the logo change.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to group rename. }
        public void SendMsg_Idol_GroupRename(GameMsg_C2S_Idol_Rename sendMsg, MsgCallbackIdolRenameRes onReturn)
        {
            // Stores the rename callback in onIdolRenameResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolRenameResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to change a new leader. }
        public void SendMsg_Idol_ChangeLeader(GameMsg_C2S_Idol_ChangeLeader sendMsg, MsgCallbackIdolChangeLeaderRes onReturn)
        {
            // Stores the leader-change callback in onIdolChangeLeaderResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolChangeLeaderResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to dismiss group. }
        public void SendMsg_Idol_DismissGroup(GameMsg_C2S_Idol_Dismiss sendMsg, MsgCallbackIdolDismissRes onReturn)
        {
            // Stores the dismiss callback in onIdolDismissResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolDismissResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to kick somebody. }
        public void SendMsg_Idol_KickMember(GameMsg_C2S_Idol_KickMember sendMsg, MsgCallbackIdolKickMemberRes onReturn)
        {
            // Stores the kick callback in onIdolKickMemberResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolKickMemberResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to get group apply list. }
        public void SendMsg_Idol_GetApplyList(GameMsg_C2S_Idol_GetApplyList sendMsg, MsgCallbackIdolGetApplyListRes onReturn)
        {
            // Stores the apply-list callback in onIdolGetApplyListResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolGetApplyListResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, Leader call this method to reply the apply. }
        public void SendMsg_Idol_ReplyApply(GameMsg_C2S_Idol_ReplyApply sendMsg, MsgCallbackIdolReplyApplyRes onReturn)
        {
            // A single-application reply uses onIdolReplyApplyResHandle. The batch form below has
            // a separate slot.
            CGameClient.Singleton.idolMsgProcesser.onIdolReplyApplyResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        /// <summary>
        /// The batch reply takes a plain Action and stores it in onIdolBatchReplyApplyHandle.
        /// </summary>
        public void SendMsg_Idol_ReplyBatchApply(GameMsg_C2S_Idol_BatchReplyApply sendMsg, Action<GameMsg_S2C_Idol_BatchReplyApplyRes> onReturn)
        {
            CGameClient.Singleton.idolMsgProcesser.onIdolBatchReplyApplyHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to quit group. }
        public void SendMsg_Idol_QuitGroup(GameMsg_C2S_Idol_Quit sendMsg, MsgCallbackIdolReplyQuitRes onReturn)
        {
            // Quit stores into onIdolReplyQuitResHandle, typed by MsgCallbackIdolReplyQuitRes.
            CGameClient.Singleton.idolMsgProcesser.onIdolReplyQuitResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }


        // { CG->S } Request, User get current group notices list. }
        public void SendMsg_Idol_GetNoticeList(GameMsg_C2S_Idol_GetNoticeList sendMsg, MsgCallbackIdolGetNoticeListRes onReturn)
        {
            // Stores the notice-list callback in onIdolGetNoticeListResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolGetNoticeListResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }


        // { CG->S } Request, User get current group notice's reward. }
        public void SendMsg_Idol_GetNoticeReward(GameMsg_C2S_Idol_GetNoticeReward sendMsg, MsgCallbackIdolGetNoticeRewardRes onReturn)
        {
            // The notice reward uses onIdolGetNoticeRewardResHandle, separate from
            // SendMsg_Idol_ReceiveNotice's slot.
            CGameClient.Singleton.idolMsgProcesser.onIdolGetNoticeRewardResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }


        // { CG->S } Request, Get group compete information. }
        public void SendMsg_Idol_GetCompeteMessage(GameMsg_C2S_Idol_BattleInfo sendMsg, MsgCallbackIdolBattleInfoRes onReturn)
        {
            // Stores the battle-info callback in onIdolBattleInfoResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolBattleInfoResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }


        // { CG->S } Request, User apply to join compete. }
        public void SendMsg_Idol_SignUpCompete(GameMsg_C2S_Idol_BattleJoin sendMsg, MsgCallbackIdolBattleJoinRes onReturn)
        {
            // Stores the battle-join callback in onIdolBattleJoinResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolBattleJoinResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }


        // { CG->S } Request, User start to compete. }
        public void SendMsg_Idol_StartCompete(GameMsg_C2S_Idol_BattleWeedOut sendMsg, MsgCallbackIdolBattleWeedOutRes onReturn)
        {
            // Stores the weed-out callback in onIdolBattleWeedOutResHandle, then sends
            // GameMsg_C2S_Idol_BattleWeedOut.
            CGameClient.Singleton.idolMsgProcesser.onIdolBattleWeedOutResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, User start to compete playoff. }
        public void SendMsg_Idol_StartPlayoff(GameMsg_C2S_Idol_BattleChampion sendMsg, MsgCallbackIdolBattleChampionRes onReturn)
        {
            // Stores the champion-battle callback in onIdolBattleChampionResHandle, then sends
            // GameMsg_C2S_Idol_BattleChampion.
            CGameClient.Singleton.idolMsgProcesser.onIdolBattleChampionResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, User search battle group. }
        public void SendMsg_Idol_SearchBattleGroupMessage(GameMsg_C2S_Idol_SearchBattleGroup sendMsg, MsgCallbackIdolSearchBattleGroupRes onReturn)
        {
            // Stores the battle-group search callback in onIdolSearchBattleGroupResHandle, then
            // sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolSearchBattleGroupResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, User receive notice reward. }
        public void SendMsg_Idol_ReceiveNotice(GameMsg_C2S_Idol_ReceiveNotice sendMsg, Action<GameMsg_S2C_Idol_ReceiveNoticeRes> onReturn)
        {
            // Receive-notice replies go to onIdolReceiveNoticeHandle, separate from the
            // notice-reward slot above.
            CGameClient.Singleton.idolMsgProcesser.onIdolReceiveNoticeHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, User get exchange information. }
        public void SendMsg_Idol_GetExchangeInfo(GameMsg_C2S_Idol_GetExchangeInfo sendMsg, Action<GameMsg_S2C_Idol_GetExchangeInfoRes> onReturn)
        {
            // Stores the exchange-info callback in onIdolGetExchangeInfoResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolGetExchangeInfoResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, User refresh exchange. }
        public void SendMsg_Idol_RefreshExchangeInfo(GameMsg_C2S_Idol_ExchangeRefresh sendMsg, Action<GameMsg_S2C_Idol_ExchangeRefreshRes> onReturn)
        {
            // This overload takes GameMsg_C2S_Idol_ExchangeRefresh and fills
            // onIdolRefreshExchangeResHandle.
            CGameClient.Singleton.idolMsgProcesser.onIdolRefreshExchangeResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, User exchange item. }
        public void SendMsg_Idol_RefreshExchangeInfo(GameMsg_C2S_Idol_ExchangeItem sendMsg, Action<GameMsg_S2C_Idol_ExchangeItemRes> onReturn)
        {
            // Same method name as the refresh above, but C# picks this overload when the message
            // is GameMsg_C2S_Idol_ExchangeItem. It fills onIdolExchangeItemResHandle instead.
            CGameClient.Singleton.idolMsgProcesser.onIdolExchangeItemResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        // { CG->S } Request, Get champion information. }
        public void SendMsg_Idol_ChampionInfo(GameMsg_C2S_Idol_ChampionInfo sendMsg, Action<GameMsg_S2C_Idol_ChampionInfoRes> onReturn)
        {
            // Stores the champion-info callback in onIdolChampionInfoHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolChampionInfoHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        /// <summary>
        /// { CG->S } Request, Send worship message to server.
        /// </summary>
        /// <param name="sendMsg"></param>
        /// <param name="onReturn"></param>
        public void SendMsg_Idol_WorshipChampion(GameMsg_C2S_Idol_Worship sendMsg, Action<GameMsg_S2C_Idol_WorshipRes> onReturn)
        {
            // Stores the worship callback in onIdolWorshipResHandle, then sends.
            CGameClient.Singleton.idolMsgProcesser.onIdolWorshipResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        #region ItemModule

        /// <summary>
        /// The item registrations all take Action&lt;object&gt;, so each handler receives the
        /// server message as object and casts it itself.
        /// </summary>
        public void RegPushMsg_Item_Sync(Action<object> onReturn)
        {
            CGameClient.Singleton.itemMsgProcesser.onPushMsgItemSyncHandle = onReturn;
        }

		public void RegPushMsg_Item_OpenGiftRes(Action<object> onReturn)
		{
			// Fills onPushMsgItemOpenGiftResHandle on itemMsgProcesser.
			CGameClient.Singleton.itemMsgProcesser.onPushMsgItemOpenGiftResHandle = onReturn;
		}

        public void RegPushMsg_Item_Update(Action<object> onReturn)
        {
            // Fills onPushMsgItemUpdateHandle on itemMsgProcesser.
            CGameClient.Singleton.itemMsgProcesser.onPushMsgItemUpdateHandle = onReturn;
        }

        public void RegPushMsg_Item_SyncClothGroup(Action<object> onReturn)
        {
            // Fills onPushMsgItemSyncClothGroupHandle on itemMsgProcesser.
            CGameClient.Singleton.itemMsgProcesser.onPushMsgItemSyncClothGroupHandle = onReturn;
        }

        public void RegPushMsg_Item_ClothGroupUpdate(Action<object> onReturn)
        {
            // Fills onPushMsgItemClothGroupUpdateHandle on itemMsgProcesser.
            CGameClient.Singleton.itemMsgProcesser.onPushMsgItemClothGroupUpdateHandle = onReturn;
        }

        public void RegPushMsg_Item_SyncHandbook(Action<object> onReturn)
        {
            // Fills onPushMsgItemSyncHandbookHandle on itemMsgProcesser.
            CGameClient.Singleton.itemMsgProcesser.onPushMsgItemSyncHandbookHandle = onReturn;
        }


        //  { CG->S } Request, User call this method to use item. }
        public void SendMsg_Item_Use(GameMsg_C2S_Item_Use sendMsg, Action<object> onReturn)
        {
            // The item requests store the callback first, then send the caller's message.
            CGameClient.Singleton.itemMsgProcesser.onItemUseResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to temporarily change item group. }
        public void SendMsg_Item_SelectClothGroup(GameMsg_C2S_Item_SelectClothGroup sendMsg, Action<object> onReturn)
        {
            // Stores the cloth-group select callback in onItemSelectClothGroupResHandle, then
            // sends.
            CGameClient.Singleton.itemMsgProcesser.onItemSelectClothGroupResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to update cloth group. }
        public void SendMsg_Item_UpdateClothGroup(GameMsg_C2S_Item_UpdateClothGroup sendMsg)
        {
            // Fire-and-forget. No handler is stored for the cloth-group update.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to change cloth group name. }
        public void SendMsg_Item_RenameClothGroup(GameMsg_C2S_Item_RenameClothGroup sendMsg, Action<object> onReturn)
        {
            CGameClient.Singleton.itemMsgProcesser.onItemRenameClothGroupResHandle = onReturn;
            // Stores the rename callback in onItemRenameClothGroupResHandle, then sends.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to synthesize a item. }
        public void SendMsg_Item_Synthesize(GameMsg_C2S_Item_Synthesize sendMsg, Action<object> onReturn)
        {
            CGameClient.Singleton.itemMsgProcesser.onItemSynthesizeResHandle = onReturn;
            // Stores the synthesize callback in onItemSynthesizeResHandle, then sends.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to decompose a item. }
        public void SendMsg_Item_Decompose(GameMsg_C2S_Item_Decompose sendMsg, Action<object> onReturn)
        {
            CGameClient.Singleton.itemMsgProcesser.onItemDecomposeResHandle = onReturn;
            // Stores the decompose callback in onItemDecomposeResHandle, then sends.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to get reward for handbook. }
        public void SendMsg_Item_GetHandbookReward(GameMsg_C2S_Item_GetHandbookReward sendMsg, Action<object> onReturn)
        {
            CGameClient.Singleton.itemMsgProcesser.onItemGetHandbookRewardResHandle = onReturn;
            // Stores the handbook-reward callback in onItemGetHandbookRewardResHandle, then sends.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }
        #endregion

        #region LoginModule

        public void Connect(string server, int port, MsgCallbackConnect connectAction, MsgCallbackDisconnect disconnectAction)
        {
            // Both connection callbacks are stored before net.Connect starts.
            // RemoveAllLoginRegisterMsg does not clear them.
            CGameClient.Singleton.connectProcesser.connectCallback = connectAction;
            CGameClient.Singleton.connectProcesser.disconnectCallback = disconnectAction;

            CGameClient.Singleton.net.Connect(server, port);
        }

        public void DisConnect()
        {
            // Forwards to net.Disconnect. This method clears no callbacks, so the disconnect
            // callback set by Connect stays in place.
            CGameClient.Singleton.net.Disconnect();
        }

        public void Init()
        {
            // Forwards to CGameClient.Singleton.Init. Every other method here works on fields of
            // that same object.
            CGameClient.Singleton.Init();
        }

        public void Update() 
        {
            // Forwards one tick to CGameClient.Singleton.Update. This class has no per-frame work
            // of its own.
            CGameClient.Singleton.Update(); 
        }

        public bool IsConnected() 
        { 
            // Reports net.IsConnected directly, with no caching in this class.
            return CGameClient.Singleton.net.IsConnected; 
        }

        public void SendMsgLoginSystemReqLogin(GameMsg_C2S_Login sendMsg, MsgCallbackAccountS2CLoginResult sucAction)
        {
            // Stores the login-result callback, then sends the caller's login message.
            CGameClient.Singleton.loginProcesser.loginResultCallback = sucAction;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        public void SendMsgLoginSystemCreateAccount(GameMsg_C2S_CreateAccount sendMsg, MsgCallbackAccountS2CCreateAccountReslut suc)
        {
            // Stores the create-account callback, then sends. The delegate name
            // MsgCallbackAccountS2CCreateAccountReslut is used as declared.
            CGameClient.Singleton.loginProcesser.createAccountResultCallback = suc;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        public void SendMsgLoginHeartBeatResponse(GameMsg_HeartBeatResponse sendMsg)
        {
            // Sends the heartbeat response with no handler. The matching request push comes
            // through the slot set by RegPushMsgLoginHeartBeatRequest.
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        public void RegPushMsgLoginHeartBeatRequest(PushMsgLoginHeartBeatRequest handle)
        {
            // Fills pushMsgHeartBeatRequest, the one slot RemoveAllLoginRegisterMsg clears.
            CGameClient.Singleton.loginProcesser.pushMsgHeartBeatRequest = handle;
        }

        public void RemoveAllLoginRegisterMsg()
        {
            // Leaves connectCallback, disconnectCallback, the login and create-account callbacks
            // and the two typed reply slots below as they are.
            CGameClient.Singleton.loginProcesser.pushMsgHeartBeatRequest = null;
        }

        //  { CG->S } SendMsgGetGameServersInfo, Request, User call this method to get game servers list...}
        public void SendMsgGetGameServersInfo(Action<GameMsg_Account_S2C_GetGameServersInfoRes> onRet)
        {
            // Builds the server-list request with no arguments and sends it. The reply slot
            // OnGetServersInfoRet is filled after the send.
            GameMsg_Account_C2S_GetGameServersInfo msg = new GameMsg_Account_C2S_GetGameServersInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.loginProcesser.OnGetServersInfoRet = onRet;
        }

        //  { CG->S } SendMsgCheckCharge, Request, User call this method to check whether the charge is sucessful ...}
        public void SendMsgCheckCharge(ushort chargeID, string deviceID, bool isIOS, Action<GameMsg_S2C_CheckChargeRes> onRet)
        {
            // chargeID is a ushort (0–65535) and travels together with deviceID and isIOS in one
            // message.
            GameMsg_C2S_CheckCharge msg = new GameMsg_C2S_CheckCharge(chargeID, deviceID, isIOS);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.loginProcesser.OnCheckChargeRes = onRet;
        }
        #endregion

        #region MailModule

        public void RegPushMsg_Mail_Sync(Action<object> onReturn)
        {
            // Mail push handlers take Action<object>. Both are cleared by
            // RemoveAllMailRegisterMsg.
            CGameClient.Singleton.mailProgresser.onPushMsgMailSyncHandle = onReturn;
        }

        public void RegPushMsg_Mail_Receive(Action<object> onReturn)
        {
            // Fills onPushMsgMailReceiveHandle on mailProgresser.
            CGameClient.Singleton.mailProgresser.onPushMsgMailReceiveHandle = onReturn;
        }


        //  { CG->S } Request, User call this method to read mail. }
        public void SendMsg_Mail_Read(GameMsg_C2S_Mail_Read sendMsg, Action<object> onReturn)
        {
            // The mail requests store the callback first, then send the caller's message.
            CGameClient.Singleton.mailProgresser.onMailReadResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to get mail's item. }
        public void SendMsg_Mail_GetItem(GameMsg_C2S_Mail_GetItem sendMsg, Action<object> onReturn)
        {
            // Single-item collection uses onMailGetItemResHandle. Collecting all items below has
            // its own slot.
            CGameClient.Singleton.mailProgresser.onMailGetItemResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to get mail's item. }
        public void SendMsg_Mail_GetAllItems(GameMsg_C2S_Mail_GetAllItems sendMsg, Action<object> onReturn)
        {
            // Collecting all items stores into onMailGetAllItemsResHandle, separate from
            // single-item collection.
            CGameClient.Singleton.mailProgresser.onMailGetAllItemsResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to delete mail. }
        public void SendMsg_Mail_Delete(GameMsg_C2S_Mail_Delete sendMsg, Action<object> onReturn)
        {
            // Stores the delete callback in onMailDeleteResHandle, then sends.
            CGameClient.Singleton.mailProgresser.onMailDeleteResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        public void RemoveAllMailRegisterMsg()
        {
            // Clears only the two push slots. The four request slots keep their last callbacks.
            CGameClient.Singleton.mailProgresser.onPushMsgMailSyncHandle = null;
            CGameClient.Singleton.mailProgresser.onPushMsgMailReceiveHandle = null;
        }

        #endregion

        #region MallModule

        public void RegPushMsg_Mall_Sync(Action<object> onReturn)
        {
            // Registration only, filling onPushMsgMallSyncHandle.
            CGameClient.Singleton.mallProcesser.onPushMsgMallSyncHandle = onReturn;
        }


        //  { CG->S } Request, User call this method to buy item from shop. }
        public void SendMsg_Mall_Buy(GameMsg_C2S_Mall_Buy sendMsg, Action<object> onReturn)
        {
            // Stores the buy callback in onMallBuyResHandle, then sends.
            CGameClient.Singleton.mallProcesser.onMallBuyResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }

        //  { CG->S } Request, User call this method to send item from shop. }
        public void SendMsg_Mall_Send(GameMsg_C2S_Mall_Send sendMsg, Action<object> onReturn)
        {
            // Sending an item as a gift uses onMallSendResHandle, separate from buying.
            CGameClient.Singleton.mallProcesser.onMallSendResHandle = onReturn;
            CGameClient.Singleton.net.SendMessage(sendMsg);
        }
        #endregion


        /// <summary>
        /// The room-sync registrations below all write to syncMsgProgresser. Only some of those
        /// slots are reset by the two RemoveAll methods that follow.
        /// </summary>
        public void RegisterUpdateRoomRoleName(NotifyUpdateRoomRoleName handle)
        {
            CGameClient.Singleton.syncMsgProgresser.updateRoomRoleName = handle;
        }

        /// <summary>
        /// Fills updateRoomRoleLevel, cleared by RemoveAllRoomSyncPushRegisterMsg.
        /// </summary>
        public void RegisterUpdateRoomRoleLevel(NotifyUpdateRoomRoleLevel handle)
        {
            CGameClient.Singleton.syncMsgProgresser.updateRoomRoleLevel = handle;
        }
        /// <summary>
        /// Fills refreshItemForOther, cleared by RemoveAllRoomSyncPushRegisterMsg.
        /// </summary>
        public void RefreshItemForOtherPlayer(PushMsgRefreshItemForOther handle)
        {
            CGameClient.Singleton.syncMsgProgresser.refreshItemForOther = handle;
        }
        /// <summary>
        /// roleVIPInfoChangedNew is not among the slots RemoveAllRoomSyncPushRegisterMsg clears, so
        /// this handler stays until replaced.
        /// </summary>
        public void RegisterRoleVipInfoChangedNewHandle(PushMsgRoleVIPInfoChangedNew handle)
        {
            CGameClient.Singleton.syncMsgProgresser.roleVIPInfoChangedNew = handle;
        }

        /// <summary>
        /// Fills spriteInfo, cleared by RemoveAllRoomSyncPushRegisterMsg.
        /// </summary>
        public void RegisterNotifySpriteInfo(NotifySpriteInfo handle)
        {
            CGameClient.Singleton.syncMsgProgresser.spriteInfo = handle;
        }

        /// <summary>
        /// Fills spriteUsingStarSkill, cleared by RemoveAllRoomSyncPushRegisterMsg.
        /// </summary>
        public void RegisterNotifySpriteUsingStarSkill(NotifySpriteUsingStarSkill handle)
        {
            CGameClient.Singleton.syncMsgProgresser.spriteUsingStarSkill = handle;
        }

        public void RemoveAllRoomSyncPushRegisterMsg()
        {
            // Clears six sync slots, including equipedTitle, which SyncEquipedTitle fills further
            // down.
            CGameClient.Singleton.syncMsgProgresser.refreshItemForOther = null;
            CGameClient.Singleton.syncMsgProgresser.spriteUsingStarSkill = null;
            CGameClient.Singleton.syncMsgProgresser.spriteInfo = null;
            CGameClient.Singleton.syncMsgProgresser.equipedTitle = null;
            CGameClient.Singleton.syncMsgProgresser.updateRoomRoleName = null;
            CGameClient.Singleton.syncMsgProgresser.updateRoomRoleLevel = null;
        }

        /// <summary>
        /// The refresh-point handlers belong to the separate RemoveAllSpriteSyncRegisterMsg group,
        /// not the room-sync clear.
        /// </summary>
        public void RegisterNotifySpriteRefreshPoint(NotifySpriteRefreshPoint handle)
        {
            CGameClient.Singleton.syncMsgProgresser.spriteRefreshPoint = handle;
        }

        /// <summary>
        /// Fills spriteRefreshPointState, cleared only by RemoveAllSpriteSyncRegisterMsg.
        /// </summary>
        public void RegisterNotifySpriteRefreshPointState(NotifySpriteRefreshPointState handle)
        {
            CGameClient.Singleton.syncMsgProgresser.spriteRefreshPointState = handle;
        }

        public void RemoveAllSpriteSyncRegisterMsg()
        {
            // Clears just the two refresh-point slots. Every other syncMsgProgresser slot is left
            // as it is.
            CGameClient.Singleton.syncMsgProgresser.spriteRefreshPoint = null;
            CGameClient.Singleton.syncMsgProgresser.spriteRefreshPointState = null;
        }

        /// <summary>
        /// Sync Equiped title.
        /// </summary>
        /// <param name="onReturn"></param>
        public void SyncEquipedTitle(Action<GameMsg_S2C_NotifyEquipedTitle> onReturn)
        { 
           // Fills equipedTitle. This registration sits outside the room-sync group, but
           // RemoveAllRoomSyncPushRegisterMsg still clears it.
           CGameClient.Singleton.syncMsgProgresser.equipedTitle = onReturn;
        }

        #region PlayerModule
        public void SendMsgPlayerReqCreateRole(GameMsg_C2S_CreateRole msg, MsgCallbackPlayerCreateRoleFail fail)
        {
            // Only the failure slot is set here. createRoleSucceedCallback is filled by
            // RegPushMsgPlayerCreateRoleSucceed.
            CGameClient.Singleton.playerProcesser.createRoleFailCallback = fail;
            CGameClient.Singleton.net.SendMessage(msg);
        }
        public void RegPushMsgPlayerCreateRoleRequest(PushMsgPlayerCreateRoleRequest handle)
        {
            // Fills pushCreateRoleRequest, cleared by RemoveAllPlayerRegisterMsg.
            CGameClient.Singleton.playerProcesser.pushCreateRoleRequest = handle;
        }
        public void RegPushMsgPlayerCreateRoleSucceed(MsgCallbackPlayerCreateRoleSucceed handle)
        {
            // Fills createRoleSucceedCallback, also cleared by RemoveAllPlayerRegisterMsg.
            CGameClient.Singleton.playerProcesser.createRoleSucceedCallback = handle;
        }
        public void SendMsgChangeRoleName(GameMsg_C2S_ChangeRoleName msg, MsgCallbackChangeRoleNameRes res)
        {
            // The rename reply callback goes into onPushMsgRefreshNickNameHandle. Because
            // RemoveAllPlayerRegisterMsg nulls that slot, a clear drops it.
            CGameClient.Singleton.playerProcesser.onPushMsgRefreshNickNameHandle = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void GetOtherRoleInfo(GameMsg_C2S_GetPlayerInfo msg, MsgCallbackGetRoleInfo handle)
        {
            // Stores the role-info callback in onGetRoleInfoCallback, then sends the player-info
            // query.
            CGameClient.Singleton.playerProcesser.onGetRoleInfoCallback = handle;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void RegPushMsgPurchaseShopInfo(PushMsgPurchaseShopInfo handle)
        {
            // Fills onPushMsgPurchaseShopInfo, cleared by RemoveAllPlayerRegisterMsg.
            CGameClient.Singleton.playerProcesser.onPushMsgPurchaseShopInfo = handle;
        }
        public void SendMsgPurchaseShopItem(GameMsg_C2S_PurchaseShopItem msg, MsgCallbackPurchaseShopItem handle)
        {
            // Stores the purchase callback in onPurchaseShopItem, then sends. This slot is
            // separate from the shop-info push.
            CGameClient.Singleton.playerProcesser.onPurchaseShopItem = handle;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void RegPushMsgRefreshAttrChange(PushMsgRefreshAttrChange handle)
        {
            // Fills onPushMsgRefreshAttrChange, cleared by RemoveAllPlayerRegisterMsg.
            CGameClient.Singleton.playerProcesser.onPushMsgRefreshAttrChange = handle;
        }
        public void RegPushMsgSerializeDecoration(PushMsgSerializeDecorationHandle handle)
        {
            // Fills onSerializeDecorationHandle. RemoveAllPlayerRegisterMsg does not clear this
            // slot.
            CGameClient.Singleton.playerProcesser.onSerializeDecorationHandle = handle;
        }

        public void RemoveAllPlayerRegisterMsg()
        {
            // Clears five player slots. createRoleFailCallback, onSerializeDecorationHandle and
            // the profile-change callbacks keep their last values.
            CGameClient.Singleton.playerProcesser.pushCreateRoleRequest = null;
            CGameClient.Singleton.playerProcesser.createRoleSucceedCallback = null;
            CGameClient.Singleton.playerProcesser.onPushMsgRefreshNickNameHandle = null;
            CGameClient.Singleton.playerProcesser.onPushMsgPurchaseShopInfo = null;
            CGameClient.Singleton.playerProcesser.onPushMsgRefreshAttrChange = null;
        }

        public void SendMsgChangeSignature(GameMsg_C2S_ChangeSignature msg, MsgCallbackChangeSignatureRes res)
        {
            // Stores the signature callback in changeSignatureResCallback, then sends.
            CGameClient.Singleton.playerProcesser.changeSignatureResCallback = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgChangeCity(GameMsg_C2S_ChangeRoleCity msg, MsgCallbackChangeCityRes res)
        {
            // Stores the city callback in changeCityCallback, then sends.
            CGameClient.Singleton.playerProcesser.changeCityCallback = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgChangeBirthday(GameMsg_C2S_ChangeBirthday msg, MsgCallbackChangBirthdayRes res)
        {
            // Stores the birthday callback in changeBirthdayCallback, then sends.
            CGameClient.Singleton.playerProcesser.changeBirthdayCallback = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgChangeDerocation(GameMsg_C2S_ChangeDecoration msg, MsgCallbackChangeDecorationRes res)
        {
            // Changing a decoration uses changeDecorationCallback. Buying one below uses
            // buyDecorationCallback.
            CGameClient.Singleton.playerProcesser.changeDecorationCallback = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgBuyDerocation(GameMsg_C2S_BuyDecoration msg, MsgCallbackBuyDecorationRes res)
        {
            // Stores the buy callback in buyDecorationCallback, then sends.
            CGameClient.Singleton.playerProcesser.buyDecorationCallback = res;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgEnterZone(GameMsg_C2S_EnterZone msg)
        {
            // Fire-and-forget zone entry, with no callback stored.
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void RegPushMsgWishingWellInfo(PushMsgWishingWellInfoHandel handle)
        {
            // Fills onPushMsgWishingWellInfo, the one slot RemoveAllWishingWellRegisterMsg clears.
            CGameClient.Singleton.playerProcesser.onPushMsgWishingWellInfo = handle;
        }

        public void SendMsgWishingWellGetInfo(GameMsg_C2S_WishingWellInfo msg)
        {
            // Sends the info request without a handler. onPushMsgWishingWellInfo is filled only by
            // RegPushMsgWishingWellInfo.
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgWishingWellRefreshExchangeItem(GameMsg_C2S_WishingWellRefreshExchangeItem msg, MsgCallbackWishingWellRefreshExchangeResHandel handel)
        {
            // Stores the refresh callback in onWishingWellRefreshExchangeResCallback, then sends.
            CGameClient.Singleton.playerProcesser.onWishingWellRefreshExchangeResCallback = handel;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgWishingWellExchangeItem(GameMsg_C2S_WishingWellExchangeItem msg, MsgCallbackWishingWellExchangeItemResHandel handel)
        {
            // Stores the exchange callback in onWishingWellExchangeItemResCallback, then sends.
            CGameClient.Singleton.playerProcesser.onWishingWellExchangeItemResCallback = handel;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgWishingWellCall(GameMsg_C2S_WishingWellCall msg, MsgCallbackWishingWellCallResHandel handel)
        {
            // Stores the call callback in onWishingWellCallResCallback, then sends.
            CGameClient.Singleton.playerProcesser.onWishingWellCallResCallback = handel;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void RemoveAllWishingWellRegisterMsg()
        {
            // Clears only the info push slot. The three wishing-well request callbacks stay.
            CGameClient.Singleton.playerProcesser.onPushMsgWishingWellInfo = null;
        }

        // { CG->S } RequirePresentInfo, User call this method to get present info. }
        public void SendMsgRequirePresentInfo(PushMsgPresentInfoHandle onReturn)
        {
            // Sends the present-info request first, then puts onReturn into
            // onPushPresentInfoCallback. That is the same slot RegPushMsgPresentInfo and
            // RemoveMsgPushPresentInfo write.
            GameMSG_C2S_RequirePresentInfo msg = new GameMSG_C2S_RequirePresentInfo();
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.playerProcesser.onPushPresentInfoCallback = onReturn;
        }

        //  { CG->S } PushMsgPresentInfo, register method to get present info. }
        public void RegPushMsgPresentInfo(PushMsgPresentInfoHandle handle)
        {
            // Shares onPushPresentInfoCallback with SendMsgRequirePresentInfo, so whichever of the
            // two ran last owns the slot.
            CGameClient.Singleton.playerProcesser.onPushPresentInfoCallback = handle;
        }

        //  { CG->S } RemoveMsgPushPresentInfo, remove method to get present info. }
        public void RemoveMsgPushPresentInfo()
        {
            // Nulls the shared present-info slot, dropping a handler set by either of the two
            // methods above.
            CGameClient.Singleton.playerProcesser.onPushPresentInfoCallback = null;
        }

        // { CG->S } SendMsgSendPresent, User call this method to send present ...}
        public void SendMsgSendPresent(GameMSG_C2S_SendPresent msg, MsgSendPresentResultHandle onReturn)
        {
            // Stores the send-present callback in onSendPresentMsgRet, then sends.
            CGameClient.Singleton.playerProcesser.onSendPresentMsgRet = onReturn;
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void RegPushMsgPlayPresentShow(Action<GameMSG_S2C_MSG_S2C_PlayPresentShow> handle)
        {
            // Fills OnPlayPresentShow with a plain Action handler.
            CGameClient.Singleton.playerProcesser.OnPlayPresentShow = handle;
        }

        public void SendMsg_SaveNoviceGuideProgress(byte systemId, byte moduleId, byte stepId)
        {
            // The three ids are bytes (0–255 each) and go into one GameMsg_C2S_NewPlayerGuide. No
            // reply callback is stored.
            GameMsg_C2S_NewPlayerGuide newPlayerGuideMsg = new GameMsg_C2S_NewPlayerGuide(systemId, moduleId, stepId);
            CGameClient.Singleton.net.SendMessage(newPlayerGuideMsg);
        }

        public void RegReceivePlayerSetting(Action<GameMSG_S2C_SendPlayerSetting> onReceive)
        { 
            // Registration only, filling OnReceivePlayerSettings.
            CGameClient.Singleton.playerProcesser.OnReceivePlayerSettings = onReceive;
        }

        public void SavePlayerSetting(System.Collections.Generic.Dictionary<EPlayerSetting, ushort> settings, Action<GameMsg_S2C_OptionSettingRes> onRet)
        {
            // With null or empty settings nothing is sent and onRet is never stored, so an earlier
            // OnSavePlayerSettingsRet stays in place. For example, an empty dictionary returns
            // here at once.
            if (settings == null || settings.Count <= 0)
                return;

            // Stored before the message is built, and only after the input check above has passed.
            CGameClient.Singleton.playerProcesser.OnSavePlayerSettingsRet = onRet;
            var msg = new GameMsg_C2S_OptionSetting(settings);
            CGameClient.Singleton.net.SendMessage(msg);
        }

        public void SendMsgSwitchLine(int line, Action<GameMsg_S2C_SwitchLineRes> onRet)
        {
            // line stays an int and is passed straight to GameMsg_C2S_SwitchLine, with no
            // narrowing here.
            var msg = new GameMsg_C2S_SwitchLine(line);
            CGameClient.Singleton.net.SendMessage(msg);

            CGameClient.Singleton.playerProcesser.OnSwitchLineRet = onRet;
        }

        public void SendMsgGetChargeInfo(Action<GameMsg_S2C_GetChargeInfoRes> onRet)
        {
            // The charge-info request has no arguments. OnGetChargeInfoRes is filled after the
            // send.
            GameMsg_C2S_GetChargeInfo msg = new GameMsg_C2S_GetChargeInfo();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.playerProcesser.OnGetChargeInfoRes = onRet;
        }

        public void RegUpdateChargeRes(Action<GameMsg_S2C_UpdateCharge> onRet)
        {
            // Registration only, filling OnUpdateChargeRes with the caller's handler.
            CGameClient.Singleton.playerProcesser.OnUpdateChargeRes = onRet;
        }

        public void SendMsgGetFirstChargeReward(Action<GameMsg_S2C_GetFirstChargeRewardRes> onRet)
        {
            // Sends the first-charge reward request, then stores onRet in GetFirstChargeRewardRes.
            GameMsg_C2S_GetFirstChargeReward msg = new GameMsg_C2S_GetFirstChargeReward();
            CGameClient.Singleton.net.SendMessage(msg);
            CGameClient.Singleton.playerProcesser.GetFirstChargeRewardRes = onRet;
        }
        #endregion


        #region RankModule
         public void SendMsgGetRankHallData(GameMsg_C2S_GetRankHall msg, MsgCallbackGetRankHallHandle handle)
         {
             // Rank-hall and rank-data queries have separate slots on rankMsgProgresser, and each
             // callback is stored before its send.
             CGameClient.Singleton.rankMsgProgresser.getRankHallHandle = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgGetRankDatas(GameMsg_C2S_GetRankDatas msg, MsgCallbackGetRankDatasHandle handle)
         {
             // Stores the rank-data callback in getRankDatasHandle, then sends.
             CGameClient.Singleton.rankMsgProgresser.getRankDatasHandle = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }
        #endregion

         #region RoomModule
         /// <summary>
         /// Lobby entry and exit are fire-and-forget and store no callbacks.
         /// </summary>
         public void SendMsgEnterLobby(GameMsg_C2S_EnterLobby msg)
         {
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgExitLobby(GameMsg_C2S_ExitLobby msg)
         {
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgGetRoomList(GameMsg_C2S_GetRoomList msg, MsgCallbackGetRoomListRes handle)
         {
             // Stores the room-list callback in getRoomListResCallback, then sends.
             CGameClient.Singleton.roomProcesser.getRoomListResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgCreateRoom(GameMsg_C2S_CreateRoom msg, MsgCallbackCreateRoomSuc suc, MsgCallbackCreateRoomFailed failed)
         {
             // Creating a room fills two slots: the success slot createRoomSucCallback and the
             // failure slot createRoomFailedCallback.
             CGameClient.Singleton.roomProcesser.createRoomSucCallback = suc;
             CGameClient.Singleton.roomProcesser.createRoomFailedCallback = failed;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgEnterRoom(GameMsg_C2S_EnterRoom msg, MsgCallbackCreateRoomSuc suc, MsgCallbackEnterRoomFailed failed)
         {
             // Entering a room writes its success callback into createRoomSucCallback, the same
             // slot as create, quick enter and switch room, so the last of these calls owns it.
             CGameClient.Singleton.roomProcesser.createRoomSucCallback = suc;
             CGameClient.Singleton.roomProcesser.enterRoomFailedCallback = failed;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyEnterPlayerHandle(NotifyEnterPlayer handle)
         {
             CGameClient.Singleton.roomProcesser.enterPlayerHandle = handle;
         }
         public void SendMsgQuickEnterRoom(GameMsg_C2S_QuickEnterRoom msg, MsgCallbackCreateRoomSuc suc, MsgCallbackQuickEnterRoomFail fail)
         {
             // Quick enter also replaces createRoomSucCallback. Its failure goes to the separate
             // quickEnterRoomFailCallback.
             CGameClient.Singleton.roomProcesser.createRoomSucCallback = suc;
             CGameClient.Singleton.roomProcesser.quickEnterRoomFailCallback = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgSwitchRoom(GameMsg_C2S_SwitchRoom msg, MsgCallbackCreateRoomSuc suc, MsgCallbackSwitchRoomFail fail)
         {
             // Switching rooms replaces createRoomSucCallback as well. Its failure slot is
             // switchRoomFailCallback.
             CGameClient.Singleton.roomProcesser.createRoomSucCallback = suc;
             CGameClient.Singleton.roomProcesser.switchRoomFailCallback = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgQuitRoom(GameMsg_C2S_QuitRoom msg, MsgCallbackQuitRoomFailed failed)
         {
             // Only the failure callback is stored here. A successful quit is reported through
             // quitRoomSucHandle from the next method.
             CGameClient.Singleton.roomProcesser.quitRoomFailedCallback = failed;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyQuitRoomSucHandle(NotifyQuitRoomSuc handle)
         {
             // Fills quitRoomSucHandle, one of the slots RemoveAllRoomPushRegisterMsg clears.
             CGameClient.Singleton.roomProcesser.quitRoomSucHandle = handle;
         }
         public void SendMsgKickPlayer(GameMsg_C2S_KickPlayer msg, MsgCallbackKickPlayerFail fail)
         {
             // Only the kick failure is stored here. Successful kicks have no callback in this
             // method.
             CGameClient.Singleton.roomProcesser.kickPlayerFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyPushQuitPlayer(NotifyQuitPlayer handle)
         {
             // Fills quitPlayerHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.quitPlayerHandle = handle;
         }
         public void SendMsgChangeRoomInfo(GameMsg_C2S_ChangeRoomInfo msg, MsgCallbackChangeRoomInfoFail fail)
         {
             // Only the failure callback is stored. The success notice comes through
             // changeRoomInfoSucHandle.
             CGameClient.Singleton.roomProcesser.changeRoomInfoFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyChangeRoomInfoSuc(NotifyChangeRoomInfoSuc handle)
         {
             // Fills changeRoomInfoSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomInfoSucHandle = handle;
         }
         public void SendMsgChangeRoomHost(GameMsg_C2S_ChangeRoomHost msg, MsgCallbackChangeRoomHostFail fail)
         {
             // Only the failure callback is stored. Success comes through changeRoomHostSucHandle.
             CGameClient.Singleton.roomProcesser.changeRoomHostFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyChangeRoomHostSuc(NotifyChangeRoomHostSuc handle)
         {
             // Fills changeRoomHostSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomHostSucHandle = handle;
         }
         public void SendMsgChangeRoomPosState(GameMsg_C2S_ChangeRoomPosState msg, MsgCallbackChangeRoomPosStateFail fail)
         {
             // Only the failure callback is stored. Success comes through
             // changeRoomPosStateSucHandle.
             CGameClient.Singleton.roomProcesser.changeRoomPosStateFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyRoomPosStateSuc(NotifyChangeRoomPosStateSuc handle)
         {
             // Fills changeRoomPosStateSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomPosStateSucHandle = handle;
         }
         public void SendMsgChangeDanceInfo(GameMsg_C2S_ChangeDanceInfo msg, MsgCallbackChangeDanceInfoFail fail)
         {
             // Only the failure callback is stored. Success comes through
             // changeDanceInfoSucHandle.
             CGameClient.Singleton.roomProcesser.changeDanceInfoFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyDanceInfoSuc(NotifyChangeDanceInfoSuc handle)
         {
             // Fills changeDanceInfoSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeDanceInfoSucHandle = handle;
         }
         public void SendMsgChangeRoomRoleType(GameMsg_C2S_ChangeRoomRoleType msg, MsgCallbackChnageRoomRoleTypeFail fail)
         {
             // Only the failure callback is stored, typed by MsgCallbackChnageRoomRoleTypeFail as
             // declared.
             CGameClient.Singleton.roomProcesser.changeRoomRoleTypeFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyChangeRoomRoleTypeSuc(NotifyChangeRoomRoleTypeSuc handle)
         {
             // Fills changeRoomRoleTypeSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomRoleTypeSucHandle = handle;
         }
         public void SendMsgChangeRoomRoleState(GameMsg_C2S_ChangeRoomRoleState msg, MsgCallbackChangeRoomRoleStateFail fail)
         {
             // Unlike its neighbours, this method sends first and stores the failure callback
             // afterwards.
             CGameClient.Singleton.net.SendMessage(msg);
             CGameClient.Singleton.roomProcesser.changeRoomRoleStateFail = fail;
         }
         public void RegisterNotifyChangeRoomRoleStateSuc(NotifyChangeRoomRoleStateSuc handle)
         {
             // Fills changeRoomRoleStateSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomRoleStateSucHandle = handle;
         }
         public void SendMsgGetInviteeList(GameMsg_C2S_GetInviteeList msg, MsgCallbackGetInviteeListSuc suc, MsgCallbackGetInviteeListFail fail)
         {
             // The invitee list has both a success slot and a failure slot, and both are replaced
             // on each call.
             CGameClient.Singleton.roomProcesser.getInviteeListSuc = suc;
             CGameClient.Singleton.roomProcesser.getInviteeListFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgInviteePlayer(GameMsg_C2S_InvitePlayer msg, MsgCallbackInviteePlayerRes res)
         {
             // Stores the invite callback in inviteePlayerRes, then sends.
             CGameClient.Singleton.roomProcesser.inviteePlayerRes = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyInviteeHandle(NotifyInvitee hanlde)
         {
             // Fills inviteeHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.inviteeHandle = hanlde;
         }
         public void SendMsgPlayerMoveTo(GameMsg_C2S_PlayerMoveTo msg)
         {
             // Fire-and-forget movement. Moves are reported back through playerMoveToHandle.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyPlayerMoveTo(NotifyPlayerMoveToHandle handle)
         {
             // Fills playerMoveToHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.playerMoveToHandle = handle;
         }
         public void SendMsgChangeRoomMoveType(GameMsg_C2S_ChangeRoomMoveType msg)
         {
             // Fire-and-forget. The matching push slot is changeRoomMoveTypeHandle.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyChangeRoomMoveType(NotifyChangeRoomMoveType handle)
         {
             // Fills changeRoomMoveTypeHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomMoveTypeHandle = handle;
         }
         public void SendMsgChangeDropSettings(GameMsg_C2S_ChangeDropSettings msg, MsgCallbackChangeDropSettingsRes handle)
         {
             // Stores the drop-settings callback in changeDropSettingsRes before sending. This
             // slot is not cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeDropSettingsRes = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyDropStar(NotifyDropStarsHandle handle)
         {
             // Fills dropStarsHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dropStarsHandle = handle;
         }
         public void SendMsgRequestToStart(GameMsg_C2S_RequestToStart msg, MsgCallbackRequestToStartFail fail)
         {
             // Only the start failure is stored. The following push slots cover preparing and the
             // start of dancing.
             CGameClient.Singleton.roomProcesser.requestToStartFail = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyDancePreparing(NotifyDancePreparing handle)
         {
             // Fills dancePreparingHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dancePreparingHandle = handle;
         }
         public void SendMsgPreparingProgress(GameMsg_C2S_PreparingProgress msg)
         {
             // Fire-and-forget progress report.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyPreparingProgress(NotifyPreparingProgress handle)
         {
             // Fills dancePreparingProgressHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dancePreparingProgressHandle = handle;
         }
         public void SendMsgWaitToStart(GameMsg_C2S_WaitToStart msg)
         {
             // Fire-and-forget wait-to-start message.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyEnterDancingScene(NotifyEnterDancingScene handle)
         {
             // Fills enterDancingSceneHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.enterDancingSceneHandle = handle;
         }
         public void RegisterNotifyStartDancing(NotifyStartDancing handle)
         {
             // Fills startDancingHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.startDancingHandle = handle;
         }
         public void SendMsgDancingVote(GameMsg_C2S_DancingVote msg)
         {
             // Fire-and-forget vote. Votes come back through dancingVoteHandle.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyDancingVote(NotifyDancingVote handle)
         {
             // Fills dancingVoteHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dancingVoteHandle = handle;
         }
         public void SendMsgReportRoundMark(GameMsg_C2S_SyncRoundMark msg)
         {
             // Fire-and-forget round-mark report, sent as GameMsg_C2S_SyncRoundMark.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifySyncRoundMark(NotifySyncRoundMark handle)
         {
             // Fills syncRoundMarkHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.syncRoundMarkHandle = handle;
         }
         public void SendMsgUpdateEffect(GameMsg_C2S_UpdateEffect msg)
         {
             // Fire-and-forget effect update.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyUpdateEffect(NotifyUpdateEffect handle)
         {
             // Fills updateEffectHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.updateEffectHandle = handle;
         }
         public void SendMsgWaitToEnd(GameMsg_C2S_WaitToEnd msg)
         {
             // Fire-and-forget wait-to-end message.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyDancingReward(NotifyDancingReward handle)
         {
             // Fills dancingRewardHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dancingRewardHandle = handle;
         }
         public void RegisterNotifyEndDancing(NotifyEndDancing handle)
         {
             // Fills endDancingHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.endDancingHandle = handle;
         }
         public void SendMsgQuitHalfway(GameMsg_C2S_QuitHalfway msg)
         {
             // Fire-and-forget halfway quit.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void RegisterNotifyQuitHalfway(NotifyQuitHalfway handle)
         {
             // Fills quitHalfwayHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.quitHalfwayHandle = handle;
         }
         public void RegisterNotifyDancingKick(NotifyDancingKick handle)
         {
             // Fills dancingKickHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dancingKickHandle = handle;
         }

         public void SendMsgRoomExecAniCard(GameMsg_C2S_ExecuteAction msg, MsgCallbackRoomExecAniCard handle)
         {
             // Stores the action-card callback in execAniCardHandle before sending. This request
             // slot survives RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.execAniCardHandle = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RegPushMsgRoomNotifyExecAniCard(PushMsgRoomNotifyExecAniCardHandle handle)
         {
             // Fills notifyExecAniCardHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.notifyExecAniCardHandle = handle;
         }

         public void RegPushMsgRecvAniCardInvite(PushMsgRecvAniCardInviteHandle handle)
         {
             // Fills recvAniCardInviteHandle, the push slot for incoming action-card invites.
             CGameClient.Singleton.roomProcesser.recvAniCardInviteHandle = handle;
         }

         public void SendMsgRecvAniCardInviteRes(GameMsg_C2S_ActionInviteeResponse msg, MsgCallbackRecvAniCardInviteResHandle handle)
         {
             // The response to an invite uses recvAniCardInviteResHandle, separate from the invite
             // push slot above.
             CGameClient.Singleton.roomProcesser.recvAniCardInviteResHandle = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgRoomRemoveAniCard(GameMsg_C2S_EndAction msg)
         {
             // Fire-and-forget end of an action card. Removals are reported through
             // roomRemoveAniCardHandle.
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RegPushMsgRemoveAniCard(PushMsgRemoveAniCardHandle handle)
         {
             // Fills roomRemoveAniCardHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.roomRemoveAniCardHandle = handle;
         }

         public void RegisterNotifyDancingTargetResult(NotifyDancingTargetResultHandle handle)
         {

             // Fills dancingTargetResultHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.dancingTargetResultHandle = handle;
         }

         public void RegPushMsgRoomBossRoundMarkInfoHandle(PushMsgRoomBossRoundMarkInfoHandle handle)
         {
             // Fills roomBossRoundMarkInfoHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.roomBossRoundMarkInfoHandle = handle;
         }

         public void SendMsgChangeRoomRolePosLevel(GameMsg_C2S_ChangeRoomRolePosLevel msg, MsgCallbackChangeRoomRolePosLevelFailHandle fail)
         {
             // Only the failure callback is stored. Success comes through
             // changeRoomRolePosLevelSucHandle.
             CGameClient.Singleton.roomProcesser.changeRoomRolePosLevelFailHandle = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RegNotifyChangeRoomRolePosLevelSuc(NotifyChangeRoomRolePosLevelSucHandle suc)
         {
             // Fills changeRoomRolePosLevelSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeRoomRolePosLevelSucHandle = suc;
         }

         public void SendMsgStartWedding(GameMsg_C2S_StartWedding msg, MsgCallbackStartWeddingFailHandle fail)
         {
             // Only the wedding-start failure is stored. Success comes through
             // startWeddingSucHandle.
             CGameClient.Singleton.roomProcesser.startWeddingFailHandle = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RegNotifyStartWeddingSuc(NotifyStartWeddingSucHandle suc)
         {
             // Fills startWeddingSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.startWeddingSucHandle = suc;
         }

         public void SendMsgChangeStarSignBoss(GameMsg_C2S_ChangeStarSignBoss msg, MsgCallbackChangeStarSignBossFail fail)
         {
             // Only the boss-change failure is stored. Success comes through
             // changeStarSignBossSucHandle.
             CGameClient.Singleton.roomProcesser.changeStarSignBossFailHandle = fail;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RegNotifyStarSignBossSuc(NotifyChangeStarSignBossSuc suc)
         {
             // Fills changeStarSignBossSucHandle, cleared by RemoveAllRoomPushRegisterMsg.
             CGameClient.Singleton.roomProcesser.changeStarSignBossSucHandle = suc;
         }

         /// <summary>
         /// Clears every room push handler that the Register/Reg calls of this region set.
         /// </summary>
         public void RemoveAllRoomPushRegisterMsg()
         {
             // These 32 assignments pair one-to-one with the registration methods of the region.
             // Request slots such as createRoomSucCallback, createRoomFailedCallback or
             // kickPlayerFail stay set.
             CGameClient.Singleton.roomProcesser.enterPlayerHandle = null;
             CGameClient.Singleton.roomProcesser.quitRoomSucHandle = null;
             CGameClient.Singleton.roomProcesser.quitPlayerHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomInfoSucHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomHostSucHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomPosStateSucHandle = null;
             CGameClient.Singleton.roomProcesser.changeDanceInfoSucHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomRoleTypeSucHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomRoleStateSucHandle = null;
             CGameClient.Singleton.roomProcesser.inviteeHandle = null;
             CGameClient.Singleton.roomProcesser.playerMoveToHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomMoveTypeHandle = null;
             CGameClient.Singleton.roomProcesser.dropStarsHandle = null;
             CGameClient.Singleton.roomProcesser.dancePreparingHandle = null;
             CGameClient.Singleton.roomProcesser.dancePreparingProgressHandle = null;
             CGameClient.Singleton.roomProcesser.enterDancingSceneHandle = null;
             CGameClient.Singleton.roomProcesser.startDancingHandle = null;
             CGameClient.Singleton.roomProcesser.dancingVoteHandle = null;
             CGameClient.Singleton.roomProcesser.syncRoundMarkHandle = null;
             CGameClient.Singleton.roomProcesser.updateEffectHandle = null;
             CGameClient.Singleton.roomProcesser.dancingRewardHandle = null;
             CGameClient.Singleton.roomProcesser.endDancingHandle = null;
             CGameClient.Singleton.roomProcesser.quitHalfwayHandle = null;
             CGameClient.Singleton.roomProcesser.dancingKickHandle = null;
             CGameClient.Singleton.roomProcesser.notifyExecAniCardHandle = null;
             CGameClient.Singleton.roomProcesser.recvAniCardInviteHandle = null;
             CGameClient.Singleton.roomProcesser.roomRemoveAniCardHandle = null;
             CGameClient.Singleton.roomProcesser.dancingTargetResultHandle = null;
             CGameClient.Singleton.roomProcesser.roomBossRoundMarkInfoHandle = null;
             CGameClient.Singleton.roomProcesser.changeRoomRolePosLevelSucHandle = null;
             CGameClient.Singleton.roomProcesser.startWeddingSucHandle = null;
             CGameClient.Singleton.roomProcesser.changeStarSignBossSucHandle = null;
         }

         #endregion

         public void SendMsgMatchDanPartyPlayer()
         { 
             // Sends the match request with no callback. Match results reach
             // onPushMsgMatchDanPartyPlayerSuc only if PushMsgMatchDanPartyPlayerSucHandle has
             // filled it.
             GameMsg_C2S_DancePartyApplyMatch msg = new GameMsg_C2S_DancePartyApplyMatch();
             CGameClient.Singleton.net.SendMessage(msg);
         }

        //  { CG->S } SendMsgCancelMatchDanPartyPlayer, Request, User call this method to cancel match player ...}
         public void SendMsgCancelMatchDanPartyPlayer()
         { 
             // Sends the cancel request with no callback. Any handler set earlier through
             // PushMsgMatchDanPartyPlayerSucHandle stays in place.
             GameMsg_C2S_DancePartyCancelMatch msg = new GameMsg_C2S_DancePartyCancelMatch();
             CGameClient.Singleton.net.SendMessage(msg);
         }

         //  { CG->S } PushMsgMatchDanPartyPlayerSucHandle, send matched user infomation to client }
         public void PushMsgMatchDanPartyPlayerSucHandle(PushMsgMatchDanPartyPlayerSuc handle)
         {
             // The slot lives on roomProcesser but is not among those RemoveAllRoomPushRegisterMsg
             // clears.
             CGameClient.Singleton.roomProcesser.onPushMsgMatchDanPartyPlayerSuc = handle;
         }

         #region ObjectInterection
         public void ResMsgObjectInterection(PushMsgObjectInterection handle)
         {
             // Fills onPushMsgObjectInterection on roomProcesser. No RemoveAll method in this
             // class clears it.
             CGameClient.Singleton.roomProcesser.onPushMsgObjectInterection = handle;
         }
         public void SendMsgObjectInterection(GameMsg_C2S_ObjectInterection msg)
         {
             // Fire-and-forget. Interactions are reported through the slot set by
             // ResMsgObjectInterection.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         #endregion

         #region Sync Collect Music
         public void OnSyncCollectMusic(Action<GameMsg_S2C_CollectMusic_Sync> onReturn)
         {
             // Registration only, filling OnSyncCollectMusic on roomProcesser.
             CGameClient.Singleton.roomProcesser.OnSyncCollectMusic = onReturn;
         }

         public void SendMsgModifyCollectMusic(uint id, bool isCollect, Action<GameMsg_S2C_CollectMusic_ModifyRes> onReturn)
         {
             // The song id and the collect flag are sent first. OnModifyCollectMusicRes is
             // replaced afterwards.
             CGameClient.Singleton.net.SendMessage(new GameMsg_C2S_CollectMusic_Modify(id, isCollect));
             CGameClient.Singleton.roomProcesser.OnModifyCollectMusicRes = onReturn;
         }
         #endregion

        #region FriendModule
         public void RegPushMsgFriendList(PushMsgFriendListHandle handle)
         {
             // The friend push registrations fill eight slots on friendProgresser, and
             // RemoveAllFriendRegisterMsg clears all eight.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendList = handle;
         }
         public void RegPushMsgFriendApplyList(PushMsgFriendApplyListHandle handle)
         {
             // Fills onPushMsgFriendApplyList with the caller's handler.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendApplyList = handle;
         }
         public void RegPushMsgFriendApply(PushMsgFriendApplyHandle handle)
         {
             // Fills onPushMsgFriendApply with the caller's handler.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendApply = handle;
         }
         public void RegPushMsgFriendHasBeenAccepted(PushMsgFriendHasBeenAcceptedHandle handle)
         {
             // Fills onPushMsgFriendHasBeenAccepted with the caller's handler.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendHasBeenAccepted = handle;
         }
         public void RegPushMsgFriendHasBeenRemove(PushMsgFriendHasBeenRemoveHandle handle)
         {
             // Fills onPushMsgFriendHasBeenRemove with the caller's handler.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendHasBeenRemove = handle;
         }
         public void RegPushMsgBeFriendRefuseApply(NotifyBeFriendRefuseApplicationHandle handle)
         {
             // Fills onPushMsgBeFriendRefuseApply, typed by NotifyBeFriendRefuseApplicationHandle.
             CGameClient.Singleton.friendProgresser.onPushMsgBeFriendRefuseApply = handle;
         }
         public void SendMsgFriendApply(GameMsg_C2S_FriendApplication sendMsg, MsgCallbackFriendApplyResHandle handle)
         {
             // A single friend request uses onFriendApplyResCallback. The batch form below has its
             // own slot.
             CGameClient.Singleton.friendProgresser.onFriendApplyResCallback = handle;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgBatchApply(GameMsg_C2S_BatchFriendApplication sendMsg, MsgCallbackBatchFriendApplication handle)
         {
             // A batch application uses onMsgCallbackBatchFriendApplicationCallback, separate from
             // single applications.
             CGameClient.Singleton.friendProgresser.onMsgCallbackBatchFriendApplicationCallback = handle;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendAcceptApply(GameMsg_C2S_AcceptApplication sendMsg, MsgCallbackFriendAcceptApplySucHandle suc, MsgCallbackFriendAcceptApplyFailHandle fail)
         {
             // Accepting fills both a success slot and a failure slot before sending.
             CGameClient.Singleton.friendProgresser.onFriendAcceptApplySucCallback = suc;
             CGameClient.Singleton.friendProgresser.onFriendAcceptApplyFailCallback = fail;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendRefuseApply(GameMsg_C2S_RefuseApplication sendMsg, MsgCallbackFriendRefuseApplyResHandle handle)
         {
             // Stores the refuse callback in onFriendRefuseApplyResCallback, then sends.
             CGameClient.Singleton.friendProgresser.onFriendRefuseApplyResCallback = handle;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendRemove(GameMsg_C2S_RemoveFriend sendMsg,MsgCallbackFriendRemoveResHandle handle)
         {
             // Stores the remove callback in onFriendRemoveResCallback, then sends.
             CGameClient.Singleton.friendProgresser.onFriendRemoveResCallback = handle;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendFindPlayer(GameMsg_C2S_FindPlayer sendMsg, MsgCallbackFriendFindPlayerSucHandle suc)
         {
             // Only a success slot exists for finding a player, so this method stores no failure
             // callback.
             CGameClient.Singleton.friendProgresser.onFriendFindPlayerSucCallback = suc;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendGetRecentDance(GameMsg_C2S_GetRecentlyDanceMate sendMsg, MsgCallbackFriendGetRecentlyDanceSucHandel suc, MsgCallbackFriendGetRecentlyDanceFailHandel fail)
         {
             // Recent dance mates have separate success and failure slots, and both are replaced
             // per call.
             CGameClient.Singleton.friendProgresser.onFriendGetRecentlyDanceSucCallback = suc;
             CGameClient.Singleton.friendProgresser.onFriendGetRecentlyDanceFailCallback = fail;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendGetRecommendFriends(GameMsg_C2S_GetRecommendFriends sendMsg, MsgCallBackFriendGetRecommendResHandel res)
         {
             // Stores the recommendation callback in onFriendGetRecommendResCallback, then sends.
             CGameClient.Singleton.friendProgresser.onFriendGetRecommendResCallback = res;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void SendMsgFriendMakeLikeOrDislike(GameMsg_C2S_MakeLikeOrDislike sendMsg,MsgCallBackFriendMakeLikeOrDislikeResHandel res)
         {
             // Stores the like/dislike callback in onFriendMakeLikeOrDislikeResCallback, then
             // sends.
             CGameClient.Singleton.friendProgresser.onFriendMakeLikeOrDislikeResCallback = res;
             CGameClient.Singleton.net.SendMessage(sendMsg);
         }
         public void RegPushMsgFriendUpdateInfo(PushMsgFriendUpdateInfoHandel handle)
         {
             // Fills onPushMsgFriendUpdateInfo, cleared by RemoveAllFriendRegisterMsg.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendUpdateInfo = handle;
         }
         public void RegPushMsgFriendNotityHasMakePair(PushMsgFriendNotityHasMakePairHandel handle)
         {
             // Fills onPushMsgFriendNotityHasMakePair, cleared by RemoveAllFriendRegisterMsg.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendNotityHasMakePair = handle;
         }

         public void RemoveAllFriendRegisterMsg()
         {
             // Clears the eight push slots. All request callbacks on friendProgresser keep their
             // last values.
             CGameClient.Singleton.friendProgresser.onPushMsgFriendList = null;
             CGameClient.Singleton.friendProgresser.onPushMsgFriendApplyList = null;
             CGameClient.Singleton.friendProgresser.onPushMsgFriendApply = null;
             CGameClient.Singleton.friendProgresser.onPushMsgFriendHasBeenAccepted = null;
             CGameClient.Singleton.friendProgresser.onPushMsgFriendHasBeenRemove = null;
             CGameClient.Singleton.friendProgresser.onPushMsgBeFriendRefuseApply = null;
             CGameClient.Singleton.friendProgresser.onPushMsgFriendUpdateInfo = null;
             CGameClient.Singleton.friendProgresser.onPushMsgFriendNotityHasMakePair = null;
         }

         #endregion

         #region Sprite
         public void RegPushMsgSpriteSelfSprites(PushMsgSpriteSelfSprites handle)
         {
             // Fills onPushMsgSpriteSelfSprites, one of the five slots RemoveAllSpriteRegisterMsg
             // clears.
             CGameClient.Singleton.spriteMsgProcesser.onPushMsgSpriteSelfSprites = handle;
         }
         public void RegPushMsgSpriteGetExchangeListRes(MsgCallbackSpriteGetExchangeListRes handle)
         {
             // SendMsgSpriteGetExchangeList sends without a handler, so this method is the only
             // place that fills onSpriteGetExchangeListResCallback.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteGetExchangeListResCallback = handle;
         }
         public void RegPushMsgSpriteGetMagicArrayListRes(MsgCallbackSpriteGetMagicArrayListRes handle)
         {
             // Likewise, SendMsgSpriteGetMagicArrayList stores nothing, and
             // onSpriteGetMagicArrayListResCallback is filled only here.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteGetMagicArrayListResCallback = handle;
         }
         public void RegPushMsgSpriteCarrySkillTriggers(PushMsgSpriteCarrySkillTrigger handle)
         {
             // Fills onPushMsgSpriteCarrySkillTrigger, cleared by RemoveAllSpriteRegisterMsg.
             CGameClient.Singleton.spriteMsgProcesser.onPushMsgSpriteCarrySkillTrigger = handle;
         }
         public void RegPushMsgSpriteGetCarrySkillRewardRes(MsgCallbackSpriteGetCarrySkillRewardRes handle)
         {
             // SendMsgSpriteGetCarrySkillReward stores no handler, so
             // onSpriteGetCarrySkillRewardResCallback is set only through this method.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteGetCarrySkillRewardResCallback = handle;
         }

         public void RemoveAllSpriteRegisterMsg()
         {
             // Clears the five slots the Reg methods above fill, including the three Res slots
             // tied to handler-less sends.
             CGameClient.Singleton.spriteMsgProcesser.onPushMsgSpriteSelfSprites = null;
             CGameClient.Singleton.spriteMsgProcesser.onSpriteGetExchangeListResCallback = null;
             CGameClient.Singleton.spriteMsgProcesser.onSpriteGetMagicArrayListResCallback = null;
             CGameClient.Singleton.spriteMsgProcesser.onPushMsgSpriteCarrySkillTrigger = null;
             CGameClient.Singleton.spriteMsgProcesser.onSpriteGetCarrySkillRewardResCallback = null;
         }

         public void SendMsgSpriteSummon(GameMsg_C2S_Sprite_Summon msg, MsgCallbackSpriteSummonRes handle)
         {
             // The sprite requests with a handler store it first and then send the caller's
             // message.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteSummonResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteChangeCarried(GameMsg_C2S_Sprite_ChangeCarried msg, MsgCallbackSpriteChangeCarriedRes handle)
         {
             // Stores the carried-sprite callback in onSpriteChangeCarriedResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteChangeCarriedResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteChangeName(GameMsg_C2S_Sprite_ChangeName msg, MsgCallbackSpriteChangeNameRes handle)
         {
             // Stores the rename callback in onSpriteChangeNameResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteChangeNameResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteFeeding(GameMsg_C2S_Sprite_Feeding msg, MsgCallbackSpriteFeedingRes handle)
         {
             // Stores the feeding callback in onSpriteFeedingResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteFeedingResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteLevelUp(GameMsg_C2S_Sprite_LevelUp msg, MsgCallbackSpriteLevelUpRes handle)
         {
             // Stores the level-up callback in onSpriteLevelUpResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteLevelUpResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteEvolve(GameMsg_C2S_Sprite_Evolve msg, MsgCallbackSpriteEvolveRes handle)
         {
             // Stores the evolve callback in onSpriteEvolveResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteEvolveResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteHatch(GameMsg_C2S_Sprite_Hatch msg, MsgCallbackSpriteHatchRes handle)
         {
             // Stores the hatch callback in onSpriteHatchResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteHatchResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteGetExchangeList(GameMsg_C2S_Sprite_GetExchangeList msg)
         {
             // Sends without storing a handler. The reply slot is filled by
             // RegPushMsgSpriteGetExchangeListRes.
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteExchangeRefresh(GameMsg_C2S_Sprite_ExchangeRefresh msg, MsgCallbackSpriteExchangeRefreshRes handle)
         {
             // Stores the exchange refresh callback in onSpriteExchangeRefreshResCallback, then
             // sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteExchangeRefreshResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteExchangeUnlock(GameMsg_C2S_Sprite_ExchangeUnlock msg, MsgCallbackSpriteExchangeUnlockRes handle)
         {
             // Stores the exchange unlock callback in onSpriteExchangeUnlockResCallback, then
             // sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteExchangeUnlockResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteExchange(GameMsg_C2S_Sprite_Exchange msg, MsgCallbackSpriteExchangeRes handle)
         {
             // Stores the exchange callback in onSpriteExchangeResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteExchangeResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteGetMagicArrayList(GameMsg_C2S_Sprite_GetMagicArrayList msg)
         {
             // Sends without storing a handler. The reply slot is filled by
             // RegPushMsgSpriteGetMagicArrayListRes.
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteMagicArrayUnlock(GameMsg_C2S_Sprite_MagicArrayUnlock msg, MsgCallbackSpriteMagicArrayUnlockRes handle)
         {
             // Stores the magic-array unlock callback in onSpriteMagicArrayUnlockResCallback, then
             // sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteMagicArrayUnlockResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteMagicArrayReplace(GameMsg_C2S_Sprite_MagicArrayReplace msg, MsgCallbackSpriteMagicArrayReplaceRes handle)
         {
             // Stores the magic-array replace callback in onSpriteMagicArrayReplaceResCallback,
             // then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteMagicArrayReplaceResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteMagicArraySpeedUp(GameMsg_C2S_Sprite_MagicArraySpeedUp msg, MsgCallbackSpriteMagicArraySpeedUpRes handle)
         {
             // Stores the magic-array speed-up callback in onSpriteMagicArraySpeedUpResCallback,
             // then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteMagicArraySpeedUpResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteMagicArrayReceive(GameMsg_C2S_Sprite_MagicArrayReceive msg, MsgCallbackSpriteMagicArrayReceiveRes handle)
         {
             // Stores the magic-array receive callback in onSpriteMagicArrayReceiveResCallback,
             // then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteMagicArrayReceiveResCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteGetCarrySkillReward(GameMsg_C2S_Sprite_GetCarrySkillReward msg)
         {
             // Sends without storing a handler. The reply slot is filled by
             // RegPushMsgSpriteGetCarrySkillRewardRes.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgSpriteCatch(GameMsg_C2S_Sprite_Catch msg, MsgCallbackSpriteCatchRes res)
         {
             // Stores the catch callback in onSpriteCatchResCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteCatchResCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteDoSlotMachine(GameMsg_C2S_Sprite_DoSlotMachine msg, MsgCallbackSpriteDoSlotMachineRes res)
         {
             // Stores the slot-machine callback in onSpriteDoSlotMachineCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteDoSlotMachineCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteDoSportsMeeting(GameMsg_C2S_Sprite_DoSportsMeeting msg, MsgCallbackSpriteDoSportsMeeting res)
         {
             // Sports meeting and sports betting keep separate slots.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteDoSportsMeetingCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteSportsBetting(GameMsg_C2S_Sprite_SportsBetting msg, MsgCallbackSpriteSportsBettingRes res)
         {
             // Stores the betting callback in onSpriteSportsBettingCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteSportsBettingCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteDoTest(GameMsg_C2S_Sprite_DoTest msg, MsgCallbackSpriteDoTest res)
         {
             // Stores the test callback in onSpriteDoTestCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteDoTestCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteDestinyRandom(GameMsg_C2S_Sprite_DestinyRandom msg,MsgCallbackSpriteDestinyRandom res)
         {
             // Destiny random and destiny open-box use separate slots.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteDestinyRandomCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteDestinyOpenBox(GameMsg_C2S_Sprite_DestinyOpenBox msg, MsgCallbackSpriteDestinyOpenBox res)
         {
             // Stores the open-box callback in onSpriteDestinyOpenBoxCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteDestinyOpenBoxCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteChallengeWitch(GameMsg_C2S_Sprite_ChallengeWitch msg, MsgCallbackSpriteChallengeWithchRes res)
         {
             // Starting the witch challenge stores a callback. Reporting its result below is
             // fire-and-forget.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteChallengeWithchResCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgSpriteChallengeWitchResult(GameMsg_C2S_Sprite_ChallengeWitchResult msg)
         {
             // Fire-and-forget result report. No slot is set.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgSpriteEndCatching(GameMsg_C2S_Sprite_EndCatching msg)
         {
             // Fire-and-forget end of catching.
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgSpriteUseStarSkill(GameMsg_C2S_Sprite_UseStarSkill msg, MsgCallbackSpriteUseStarSkill res)
         {
             // Stores the star-skill callback in onSpriteUseStarSkillCallback, then sends.
             CGameClient.Singleton.spriteMsgProcesser.onSpriteUseStarSkillCallback = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         #endregion

        //  { CG->S } SendMsg_Perform_GetAlbumInfo. Request, User call this method to get album list. }
         public void SendMsg_Perform_GetAlbumInfo(short[] listID, Action<GameMsg_S2C_Perform_GetAlbumInfoRes> getAlbumInfoResHandler)
         {
             // listID is passed to the message as the same array reference, with no null or length
             // check here. The reply slot is replaced after the send.
             var msg = new GameMsg_C2S_Perform_GetAlbumInfo(listID);
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.starlightTheatreMsgProcesser.GetAlbumInfoResHandler = getAlbumInfoResHandler;
         }

        //  { CG->S } SendMsg_Perform_GetMusicInfo, Request, User call this method to GetMusicInfo ...}
         public void SendMsg_Perform_GetMusicInfo(short albumID, Action<GameMsg_S2C_Perform_GetMusicInfoRes> getMusicInfoResHandler)
         {
             // albumID is a short, so the full signed 16-bit range can be sent. The music-info
             // slot is replaced after the send.
             var msg = new GameMsg_C2S_Perform_GetMusicInfo(albumID);
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.starlightTheatreMsgProcesser.GetMusicInfoResHandler = getMusicInfoResHandler;
         }

        // { CG->S } SendMsgPerformGetAlbumReward, Request, User call this method to get album reward, 其中rewardIndex是从1开始计数的 }
         public void SendMsg_Perform_GetAlbumReward(short albumID, byte rewardIndex, Action<GameMsg_S2C_Perform_GetAlbumRewardRes> getAlbumRewardResHandler)
         {
             // Both ids go straight into the reward request without range checks. The callback is
             // stored after sending.
             var msg = new GameMsg_C2S_Perform_GetAlbumReward(albumID, rewardIndex);
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.starlightTheatreMsgProcesser.GetAlbumRewardResHandler = getAlbumRewardResHandler;
         }

        // { CG->S } SendMsgPerformGetAssisted, Request, User call this method to Get candeAssisted and Recomanded information. }
         public void SendMsg_Perform_GetAssisted(Action<GameMsg_S2C_Perform_GetAssistedRes> getAssistedResHandler)
         {
             // The assisted request carries no arguments. GetAssistedResHandler is replaced after
             // the send.
             var msg = new GameMsg_C2S_Perform_GetAssisted();
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.starlightTheatreMsgProcesser.GetAssistedResHandler = getAssistedResHandler;
         }

        //  { CG->S } SendMsg_Perform_StartMusic, Request, User call this method to start music ...}
         public void SendMsg_Perform_StartMusic(short albumID, byte orderID, System.Collections.Generic.Dictionary<uint, byte> mapAssistPlayer, Action<GameMsg_S2C_Perform_StartMusicRes> startMusicResHandler)
         {
             // mapAssistPlayer is handed over as the same dictionary reference. Changes the caller
             // makes to it after this call are not isolated here.
             var msg = new GameMsg_C2S_Perform_StartMusic(albumID, orderID, mapAssistPlayer);
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.starlightTheatreMsgProcesser.StartMusicResHandler = startMusicResHandler;
         }

         #region StarSign
         public void RegPushMsgGetStarSignInfo(PushMsgGetStarSignInfoHandle handle)
         {
             // Fills onPushMsgGetStarSignInfo, the one slot RemoveAllStarSignRegisterMsg clears.
             CGameClient.Singleton.starSignMsgProgresser.onPushMsgGetStarSignInfo = handle;
         }
         public void SendMsgChangeStarSign(GameMsg_C2S_StarSign_Switch msg, MsgCallbackChangeStarSignHandle handle)
         {
             // Stores the switch callback in onChangeStarSignCallback, then sends.
             CGameClient.Singleton.starSignMsgProgresser.onChangeStarSignCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgInjectStarSand(GameMsg_C2S_StarSign_InjectSand msg, MsgCallbackInjectStarSandHandle handle)
         {
             // Stores the sand-injection callback in onInjectStarSandCallback, then sends.
             CGameClient.Singleton.starSignMsgProgresser.onInjectStarSandCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgChartCall(GameMsg_C2S_StarSign_OpenChart msg, MsgCallbackChartCallHandle handle)
         {
             // Stores the chart callback in onChartCallCallback, then sends.
             CGameClient.Singleton.starSignMsgProgresser.onChartCallCallback = handle;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RemoveAllStarSignRegisterMsg()
         {
             // Clears only the star-sign info push. The three request callbacks keep their values.
             CGameClient.Singleton.starSignMsgProgresser.onPushMsgGetStarSignInfo = null;
         }
         #endregion
         #region TaskModule
         public void PushMsgQuestListHandle(PushMsgQuestList res)
         {
             // Fills pushMsgQuestList, one of three quest push slots RemoveAllTaskPushRegisterMsg
             // clears.
             CGameClient.Singleton.questMsgProgresser.pushMsgQuestList = res;
         }

         public void PushMsgUpdateQuestDayHandle(PushMsgUpdateQuestDay res)
         {
             // Fills pushMsgUpdateQuestDay with the caller's handler.
             CGameClient.Singleton.questMsgProgresser.pushMsgUpdateQuestDay = res;
         }

         public void PushMsgUpdateQuestResHandle(PushMsgUpdateQuestRes res)
         {
             // Fills pushMsgUpdateQuestRes with the caller's handler.
             CGameClient.Singleton.questMsgProgresser.pushMsgUpdateQuestRes = res;
         }
         public void SendMsgSubmitQuest(GameMsg_C2S_SubmitQuest msg, MsgCallbackSubmitQuest res)
         {
             // Stores the submit callback in submitQuest, then sends.
             CGameClient.Singleton.questMsgProgresser.submitQuest = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgRandQuest(GameMsg_C2S_RandQuest msg, MsgCallbackRandQuest res)
         {
             // Stores the random-quest callback in randQuest, then sends.
             CGameClient.Singleton.questMsgProgresser.randQuest = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgDeleteRandQuest(GameMsg_C2S_DeleteRandQuest msg, MsgCallbackDeleteRandQuestRes res)
         {
             // Stores the delete callback in deleteRandQuest, then sends.
             CGameClient.Singleton.questMsgProgresser.deleteRandQuest = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }
         public void SendMsgGetQuestReward(GameMsg_C2S_GetQuestReward msg, MsgCallbackGetQuestRewardRes res)
         {
             // This overload takes GameMsg_C2S_GetQuestReward and stores getQuestRewardRes before
             // sending.
             CGameClient.Singleton.questMsgProgresser.getQuestRewardRes = res;
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void SendMsgGetQuestReward(GameMsg_C2S_QuestAction msg)
         {
             // Same name, but C# picks this overload for GameMsg_C2S_QuestAction. It sends that
             // message and stores no callback.
             CGameClient.Singleton.net.SendMessage(msg);
         }

         public void RemoveAllTaskPushRegisterMsg()
         {
             // Clears the three quest push slots. The four request callbacks above are kept.
             CGameClient.Singleton.questMsgProgresser.pushMsgQuestList = null;
             CGameClient.Singleton.questMsgProgresser.pushMsgUpdateQuestDay = null;
             CGameClient.Singleton.questMsgProgresser.pushMsgUpdateQuestRes = null;
         }
         #endregion
         #region VIPModule
         public void RegPushMsgUpdateVIPInfo(Action<GameMSG_S2C_UpdateVIPInfo> handle)
         {
             // Fills UpdateVIPInfoHandle, the one slot RemoveAllVIPPushRegisterMsg clears.
             CGameClient.Singleton.vipMsgProgresser.UpdateVIPInfoHandle = handle;
         }

         public void RemoveAllVIPPushRegisterMsg()
         {
             // Clears only the VIP info push. The level-up and daily reward callbacks stay.
             CGameClient.Singleton.vipMsgProgresser.UpdateVIPInfoHandle = null;
         }



        // { CG->S } SendMsg_GetVIPLevelUpReward, Request, User call this method to get vip level up reward. }
         public void SendMsgGetVIPLevelUpReward(byte level, Action<GameMsg_S2C_VIPLevelUpRewardResult> onReturn)
         { 
             // level is a byte (0–255) and goes into the request unchanged. OnLevelUpRewardReturn
             // is replaced after the send.
             GameMSG_C2S_VIPLevelUpReward msg = new GameMSG_C2S_VIPLevelUpReward(level);
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.vipMsgProgresser.OnLevelUpRewardReturn = onReturn;
         }

        // { CG->S } SendMsgGetVIPDailyReward, Request, User call this method to get vip daily reward. }
         public void SendMsgGetVIPDailyReward(Action<GameMsg_S2C_GetVIPDailyRewardResult> onReturn)
         { 
             // The daily reward request carries no arguments. OnDailyRewardReturn is replaced
             // after the send.
             GameMsg_C2S_GetVIPDailyReward msg = new GameMsg_C2S_GetVIPDailyReward();
             CGameClient.Singleton.net.SendMessage(msg);

             CGameClient.Singleton.vipMsgProgresser.OnDailyRewardReturn = onReturn;
         }
         #endregion

        #region Delegates
        /// <summary>
        /// These delegates are nested in CClientCore, so code outside the class names them as
        /// CClientCore.X. Each returns void and takes exactly one server message, even where its
        /// parameter is named handle, fail or suc.
        /// </summary>
        public delegate void DanceGroupDrawLotsRes(GameMsg_S2C_DanceGroup_DrawLotsRes msg);
        public delegate void DanceGroupQuitHandle(GameMsg_S2C_DanceGroup_QuitRes msg);
        public delegate void DanceGroupSignRes(GameMsg_S2C_DanceGroup_SignRes msg);
        public delegate void DanceGroupUpdateFacilityRes(GameMsg_S2C_DanceGroup_UpdateFacilityRes msg);
        public delegate void DanceGroup_AddTitleRes(GameMsg_S2C_DanceGroup_AddTitleRes msg);
        public delegate void DanceGroup_ApplyRes(GameMsg_S2C_DanceGroup_ApplyRes msg);
        public delegate void DanceGroup_AssignTitleRes(GameMsg_S2C_DanceGroup_AssignTitleRes msg);
        public delegate void DanceGroup_BatchReplyApplyRes(GameMsg_S2C_DanceGroup_BatchReplyApplyRes msg);
        public delegate void DanceGroup_CancelApplyRes(GameMsg_S2C_DanceGroup_CancelApplyRes msg);
        public delegate void DanceGroup_ChangeLeaderRes(GameMsg_S2C_DanceGroup_ChangeLeaderRes msg);
        public delegate void DanceGroup_CreateResRes(GameMsg_S2C_DanceGroup_CreateRes msg);
        public delegate void DanceGroup_DismissRes(GameMsg_S2C_DanceGroup_DismissRes msg);
        public delegate void DanceGroup_GetApplyListRes(GameMsg_S2C_DanceGroup_GetApplyListRes msg);
        public delegate void DanceGroup_GetApplySettingRes(GameMsg_S2C_DanceGroup_GetApplySettingRes msg);
        public delegate void DanceGroup_GetListRes(GameMsg_S2C_DanceGroup_GetListRes msg);
        public delegate void DanceGroup_GetRecordListRes(GameMsg_S2C_DanceGroup_GetRecordListRes msg);
        public delegate void DanceGroup_GetSelfApplyListRes(GameMsg_S2C_DanceGroup_GetSelfApplyListRes msg);
        public delegate void DanceGroup_KickMemberRes(GameMsg_S2C_DanceGroup_KickMemberRes msg);
        public delegate void DanceGroup_RemoveTitleRes(GameMsg_S2C_DanceGroup_RemoveTitleRes msg);
        public delegate void DanceGroup_RenameRes(GameMsg_S2C_DanceGroup_RenameRes msg);
        public delegate void DanceGroup_ReplyApplyRes(GameMsg_S2C_DanceGroup_ReplyApplyRes msg);
        public delegate void DanceGroup_SearchGroupRes(GameMsg_S2C_DanceGroup_SearchGroupRes msg);
        public delegate void DanceGroup_SendMailRes(GameMsg_S2C_DanceGroup_SendMailRes msg);
        public delegate void DanceGroup_UpdateAnnouncementRes(GameMsg_S2C_DanceGroup_UpdateAnnouncementRes msg);
        public delegate void DanceGroup_UpdateApplySettingRes(GameMsg_S2C_DanceGroup_UpdateApplySettingRes msg);
        public delegate void DanceGroup_UpdateTitleRes(GameMsg_S2C_DanceGroup_UpdateTitleRes msg);
        public delegate void MsgCallBackFriendGetRecommendResHandel(GameMsg_S2C_GetRecommendFriendsResult msg);
        public delegate void MsgCallBackFriendMakeLikeOrDislikeResHandel(GameMsg_S2C_MakeLikeOrDislike msg);
        public delegate void MsgCallbackAccountS2CCreateAccountReslut(GameMsg_S2C_CreateAccountResult msg);
        public delegate void MsgCallbackAccountS2CLoginResult(GameMsg_S2C_LoginResult msg);
        public delegate void MsgCallbackBatchFriendApplication(GameMsg_S2C_BatchFriendApplication msg);
        public delegate void MsgCallbackBuyDecorationRes(GameMsg_S2C_BuyDecorationRes mgs);
        public delegate void MsgCallbackChangBirthdayRes(GameMsg_S2C_ChangeBirthdayRes msg);
        public delegate void MsgCallbackChangeCityRes(GameMsg_S2C_ChangeRoleCityRes msg);
        public delegate void MsgCallbackChangeDanceInfoFail(GameMsg_S2C_ChangeDanceInfoFail msg);
        public delegate void MsgCallbackChangeDecorationRes(GameMsg_S2C_ChangeDecorationRes mgs);
        public delegate void MsgCallbackChangeDropSettingsRes(GameMsg_S2C_ChangeDropSettingsRes msg);
        public delegate void MsgCallbackChangeRoleNameRes(GameMsg_S2C_ChangeRoleNameRes mgs);
        public delegate void MsgCallbackChangeRoomHostFail(GameMsg_S2C_ChangeRoomHostFail msg);
        public delegate void MsgCallbackChangeRoomInfoFail(GameMsg_S2C_ChangeRoomInfoFail msg);
        public delegate void MsgCallbackChangeRoomPosStateFail(GameMsg_S2C_ChangeRoomPosStateFail msg);
        public delegate void MsgCallbackChangeRoomRolePosLevelFailHandle(GameMsg_S2C_ChangeRoomRolePosLevelFail handle);
        public delegate void MsgCallbackChangeRoomRoleStateFail(GameMsg_S2C_ChangeRoomRoleStateFail msg);
        public delegate void MsgCallbackChangeSignatureRes(GameMsg_S2C_ChangeSignature msg);
        public delegate void MsgCallbackChangeStarSignBossFail(GameMsg_S2C_ChangeStarSignBossFail handle);
        public delegate void MsgCallbackChangeStarSignHandle(GameMsg_S2C_StarSign_SwitchRes msg);
        public delegate void MsgCallbackChartCallHandle(GameMsg_S2C_StarSign_OpenChartRes msg);
        public delegate void MsgCallbackChatHandle(GameMsg_S2C_Chat msg);
        public delegate void MsgCallbackCheckInHandle(GameMsg_S2C_CheckIn msg);
        public delegate void MsgCallbackChnageRoomRoleTypeFail(GameMsg_S2C_ChangeRoomRoleTypeFail fail);
        public delegate void MsgCallbackConnect(GameMsg_Connect msg);
        public delegate void MsgCallbackCreateRoomFailed(GameMsg_S2C_CreateRoomFail msg);
        public delegate void MsgCallbackCreateRoomSuc(GameMsg_S2C_CreateRoomSuc msg);
        public delegate void MsgCallbackDeleteRandQuestRes(GameMsg_S2C_DeleteRandQuestRes msg);
        public delegate void MsgCallbackDisconnect(GameMsg_Disconnect msg);
        public delegate void MsgCallbackEnterRoomFailed(GameMsg_S2C_EnterRoomFail msg);
        public delegate void MsgCallbackExchangeGoodRes(GameMsg_S2C_ExchangeDancePartyExchangeID msg);
        public delegate void MsgCallbackFillCheckInHandle(GameMsg_S2C_FillCheckIn msg);
        public delegate void MsgCallbackFriendAcceptApplyFailHandle(GameMsg_S2C_AcceptApplicationFail msg);
        public delegate void MsgCallbackFriendAcceptApplySucHandle(GameMsg_S2C_AcceptApplicationSuc msg);
        public delegate void MsgCallbackFriendApplyResHandle(GameMsg_S2C_FriendApplicationRes msg);
        public delegate void MsgCallbackFriendFindPlayerSucHandle(GameMsg_S2C_FindPlayerRes msg);
        public delegate void MsgCallbackFriendGetRecentlyDanceFailHandel(GameMsg_S2C_GetRecentlyDanceMateFail msg);
        public delegate void MsgCallbackFriendGetRecentlyDanceSucHandel(GameMsg_S2C_GetRecentlyDanceMateSuc msg);
        public delegate void MsgCallbackFriendRefuseApplyResHandle(GameMsg_S2C_RefuseApplicaion msg);
        public delegate void MsgCallbackFriendRemoveResHandle(GameMsg_S2C_RemoveFriend msg);
        public delegate void MsgCallbackGetCumulativeCheckInHandle(GameMsg_S2C_CheckIn_Reward msg);
        public delegate void MsgCallbackGetInviteeListFail(GameMsg_S2C_GetInviteeListFail msg);
        public delegate void MsgCallbackGetInviteeListSuc(GameMsg_S2C_GetInviteeListSuc msg);
        public delegate void MsgCallbackGetQuestRewardRes(GameMsg_S2C_GetQuestRewardRes msg);
        public delegate void MsgCallbackGetRankDatasHandle(GameMsg_S2C_GetRankDatasResult msg);
        public delegate void MsgCallbackGetRankHallHandle(GameMsg_S2C_GetRankHallResult msg);
        public delegate void MsgCallbackGetRoleInfo(GameMsg_S2C_GetPlayerInfoRes msg);
        public delegate void MsgCallbackGetRoomListRes(GameMsg_S2C_GetRoomListRes msg);
        public delegate void MsgCallbackIdolApplyRes(GameMsg_S2C_Idol_ApplyRes msg);
        public delegate void MsgCallbackIdolAutoApplyRes(GameMsg_S2C_Idol_AutoApplyRes msg);
        public delegate void MsgCallbackIdolBattleChampionRes(GameMsg_S2C_Idol_BattleChampionRes msg);
        public delegate void MsgCallbackIdolBattleInfoRes(GameMsg_S2C_Idol_BattleInfoRes msg);
        public delegate void MsgCallbackIdolBattleJoinRes(GameMsg_S2C_Idol_BattleJoinRes msg);
        public delegate void MsgCallbackIdolBattleWeedOutRes(GameMsg_S2C_Idol_BattleWeedOutRes msg);
        public delegate void MsgCallbackIdolCancelApplyRes(GameMsg_S2C_Idol_CancelApplyRes msg);
        public delegate void MsgCallbackIdolChangeLeaderRes(GameMsg_S2C_Idol_ChangeLeaderRes msg);
        public delegate void MsgCallbackIdolCreateGroupRes(GameMsg_S2C_Idol_CreateRes msg);
        public delegate void MsgCallbackIdolDismissRes(GameMsg_S2C_Idol_DismissRes msg);
        public delegate void MsgCallbackIdolGetApplyListRes(GameMsg_S2C_Idol_GetApplyListRes msg);
        public delegate void MsgCallbackIdolGetListRes(GameMsg_S2C_Idol_GetListRes msg);
        public delegate void MsgCallbackIdolGetNoticeListRes(GameMsg_S2C_Idol_GetNoticeListRes msg);
        public delegate void MsgCallbackIdolGetNoticeRewardRes(GameMsg_S2C_Idol_GetNoticeRewardRes msg);
        public delegate void MsgCallbackIdolKickMemberRes(GameMsg_S2C_Idol_KickMemberRes msg);
        public delegate void MsgCallbackIdolRenameRes(GameMsg_S2C_Idol_RenameRes msg);
        public delegate void MsgCallbackIdolReplyApplyRes(GameMsg_S2C_Idol_ReplyApplyRes msg);
        public delegate void MsgCallbackIdolReplyQuitRes(GameMsg_S2C_Idol_QuitRes msg);
        public delegate void MsgCallbackIdolSearchBattleGroupRes(GameMsg_S2C_Idol_SearchBattleGroupRes msg);
        public delegate void MsgCallbackIdolSearchGroupRes(GameMsg_S2C_Idol_SearchGroupRes msg);
        public delegate void MsgCallbackInjectStarSandHandle(GameMsg_S2C_StarSign_InjectSandRes msg);
        public delegate void MsgCallbackInviteePlayerRes(GameMsg_S2C_InvitePlayerRes msg);
        public delegate void MsgCallbackKickPlayerFail(GameMsg_S2C_KickPlayerFail fail);
        public delegate void MsgCallbackOpenDancePartyTreasure(GameMsg_S2C_OpenDancePartyTreasure msg);
        public delegate void MsgCallbackPlayerCreateRoleFail(GameMsg_S2C_CreateRoleFail msg);
        public delegate void MsgCallbackPlayerCreateRoleSucceed(GameMsg_S2C_CreateRoleSuc msg);
        public delegate void MsgCallbackPurchaseShopItem(GameMsg_S2C_PurchaseShopItem msg);
        public delegate void MsgCallbackQuickEnterRoomFail(GameMsg_S2C_QuickEnterRoomFail msg);
        public delegate void MsgCallbackQuitRoomFailed(GameMsg_S2C_QuitRoomFail msg);
        public delegate void MsgCallbackRandQuest(GameMsg_S2C_RandQuestRes msg);
        public delegate void MsgCallbackRecvAniCardInviteResHandle(GameMsg_S2C_ActionInviteeResponseRes msg);
        public delegate void MsgCallbackRefreshExchangeRes(GameMsg_S2C_RefreshDancePartyExchangeList msg);
        public delegate void MsgCallbackRequestToStartFail(GameMsg_S2C_RequestToStartFail msg);
        public delegate void MsgCallbackRetainDanceGradeRes(GameMsg_S2C_RetainDanceGradeRes msg);
        public delegate void MsgCallbackRoomExecAniCard(GameMsg_S2C_ExecuteActionRes msg);
        public delegate void MsgCallbackSpriteCatchRes(GameMsg_S2C_Sprite_CatchRes msg);
        public delegate void MsgCallbackSpriteChallengeWithchRes(GameMsg_S2C_Sprite_ChallengeWitchRes msg);
        public delegate void MsgCallbackSpriteChangeCarriedRes(GameMsg_S2C_Sprite_ChangeCarriedRes msg);
        public delegate void MsgCallbackSpriteChangeNameRes(GameMsg_S2C_Sprite_ChangeNameRes msg);
        public delegate void MsgCallbackSpriteDestinyOpenBox(GameMsg_S2C_Sprite_DestinyOpenBoxRes msg);
        public delegate void MsgCallbackSpriteDestinyRandom(GameMsg_S2C_Sprite_DestinyRandomRes msg);
        public delegate void MsgCallbackSpriteDoSlotMachineRes(GameMsg_S2C_Sprite_DoSlotMachineRes msg);
        public delegate void MsgCallbackSpriteDoSportsMeeting(GameMsg_S2C_Sprite_DoSportsMeetingRes msg);
        public delegate void MsgCallbackSpriteDoTest(GameMsg_S2C_Sprite_DoTestRes msg);
        public delegate void MsgCallbackSpriteEvolveRes(GameMsg_S2C_Sprite_EvolveRes msg);
        public delegate void MsgCallbackSpriteExchangeRefreshRes(GameMsg_S2C_Sprite_ExchangeRefreshRes msg);
        public delegate void MsgCallbackSpriteExchangeRes(GameMsg_S2C_Sprite_ExchangeRes msg);
        public delegate void MsgCallbackSpriteExchangeUnlockRes(GameMsg_S2C_Sprite_ExchangeUnlockRes msg);
        public delegate void MsgCallbackSpriteFeedingRes(GameMsg_S2C_Sprite_FeedingRes msg);
        public delegate void MsgCallbackSpriteGetCarrySkillRewardRes(GameMsg_S2C_Sprite_GetCarrySkillRewardRes msg);
        public delegate void MsgCallbackSpriteGetExchangeListRes(GameMsg_S2C_Sprite_GetExchangeListRes msg);
        public delegate void MsgCallbackSpriteGetMagicArrayListRes(GameMsg_S2C_Sprite_GetMagicArrayListRes msg);
        public delegate void MsgCallbackSpriteHatchRes(GameMsg_S2C_Sprite_HatchRes msg);
        public delegate void MsgCallbackSpriteLevelUpRes(GameMsg_S2C_Sprite_LevelUpRes msg);
        public delegate void MsgCallbackSpriteMagicArrayReceiveRes(GameMsg_S2C_Sprite_MagicArrayReceiveRes msg);
        public delegate void MsgCallbackSpriteMagicArrayReplaceRes(GameMsg_S2C_Sprite_MagicArrayReplaceRes msg);
        public delegate void MsgCallbackSpriteMagicArraySpeedUpRes(GameMsg_S2C_Sprite_MagicArraySpeedUpRes msg);
        public delegate void MsgCallbackSpriteMagicArrayUnlockRes(GameMsg_S2C_Sprite_MagicArrayUnlockRes msg);
        public delegate void MsgCallbackSpriteSportsBettingRes(GameMsg_S2C_Sprite_SportsBettingRes msg);
        public delegate void MsgCallbackSpriteSummonRes(GameMsg_S2C_Sprite_SummonRes msg);
        public delegate void MsgCallbackSpriteUseStarSkill(GameMsg_S2C_Sprite_UseStarSkillRes msg);
        public delegate void MsgCallbackStartWeddingFailHandle(GameMsg_S2C_StartWeddingFail handle);
        public delegate void MsgCallbackSubmitQuest(GameMsg_S2C_SubmitQuestRes msg);
        public delegate void MsgCallbackSwitchRoomFail(GameMsg_S2C_SwitchRoomFail msg);
        public delegate void MsgCallbackUnlockExchangeGoodRes(GameMsg_S2C_UnlockDancePartyExchangeID msg);
        public delegate void MsgCallbackWishingWellCallResHandel(GameMsg_S2C_WishingWellCall msg);
        public delegate void MsgCallbackWishingWellExchangeItemResHandel(GameMsg_S2C_WishingWellExchangeItem msg);
        public delegate void MsgCallbackWishingWellRefreshExchangeResHandel(GameMsg_S2C_WishingWellRefreshExchangeItem msg);
        public delegate void MsgSendPresentResultHandle(GameMSG_S2C_SendPresentResult msg);
        public delegate void NotifyBeFriendRefuseApplicationHandle(GameMSG_S2C_BeRefuseApplication msg);
        public delegate void NotifyChangeDanceInfoSuc(GameMsg_S2C_ChangeDanceInfoSuc msg);
        public delegate void NotifyChangeRoomHostSuc(GameMsg_S2C_ChangeRoomHostSuc msg);
        public delegate void NotifyChangeRoomInfoSuc(GameMsg_S2C_ChangeRoomInfoSuc msg);
        public delegate void NotifyChangeRoomMoveType(GameMsg_S2C_ChangeRoomMoveType msg);
        public delegate void NotifyChangeRoomPosStateSuc(GameMsg_S2C_ChangeRoomPosStateSuc msg);
        public delegate void NotifyChangeRoomRolePosLevelSucHandle(GameMsg_S2C_ChangeRoomRolePosLevelSuc suc);
        public delegate void NotifyChangeRoomRoleStateSuc(GameMsg_S2C_ChangeRoomRoleStateSuc msg);
        public delegate void NotifyChangeRoomRoleTypeSuc(GameMsg_S2C_ChangeRoomRoleTypeSuc handle);
        public delegate void NotifyChangeStarSignBossSuc(GameMsg_S2C_ChangeStarSignBossSuc handle);
        public delegate void NotifyDancePreparing(GameMsg_S2C_Preparing msg);
        public delegate void NotifyDancingKick(GameMsg_S2C_NotifyDancingKick msg);
        public delegate void NotifyDancingReward(GameMsg_S2C_DancingReward msg);
        public delegate void NotifyDancingTargetResultHandle(GameMsg_S2C_DancingTargetResult handle);
        public delegate void NotifyDancingVote(GameMsg_S2C_NotifyDancingVote msg);
        public delegate void NotifyDropStarsHandle(GameMsg_S2C_NotifyDropStars msg);
        public delegate void NotifyEndDancing(GameMsg_S2C_EndDancing msg);
        public delegate void NotifyEnterDancingScene(GameMsg_S2C_EnterDancingScene msg);
        public delegate void NotifyEnterPlayer(GameMsg_S2C_NotifyEnterPlayer msg);
        public delegate void NotifyInvitee(GameMsg_S2C_NotifyInvitee msg);
        public delegate void NotifyPlayerMoveToHandle(GameMsg_S2C_PlayerMoveTo msg);
        public delegate void NotifyPreparingProgress(GameMsg_S2C_PreparingProgress msg);
        public delegate void NotifyQuitHalfway(GameMsg_S2C_QuitHalfway msg);
        public delegate void NotifyQuitPlayer(GameMsg_S2C_NotifyQuitePlayer msg);
        public delegate void NotifyQuitRoomSuc(GameMsg_S2C_QuitRoomSuc msg);
        public delegate void NotifySpriteInfo(GameMsg_S2C_SyncSpriteInfo handle);
        public delegate void NotifySpriteRefreshPoint(GameMsg_S2C_SyncSpriteRefreshPoint handle);
        public delegate void NotifySpriteRefreshPointState(GameMsg_S2C_SyncSpriteRefreshPointState handle);
        public delegate void NotifySpriteUsingStarSkill(GameMsg_S2C_SyncSpriteStarSkill handle);
        public delegate void NotifyStartDancing(GameMsg_S2C_StartDancing msg);
        public delegate void NotifyStartWeddingSucHandle(GameMsg_S2C_StartWeddingSuc handle);
        public delegate void NotifySyncRoundMark(GameMsg_S2C_SyncRoundMark msg);
        public delegate void NotifyUpdateEffect(GameMsg_S2C_UpdateEffect msg);
        public delegate void NotifyUpdateRoomRoleLevel(GameMsg_S2C_UpdateRoleLevel handle);
        public delegate void NotifyUpdateRoomRoleName(GameMsg_S2C_UpdateRoleName handle);
        public delegate void PushDanceGroup_SyncInfo(GameMsg_S2C_DanceGroup_SyncInfo msg);
        public delegate void PushMsgChatAutoSpeechRes(GameMsg_S2C_AutoSpeechResponse msg);
        public delegate void PushMsgChatPrivToSelfHandle(GameMsg_S2C_Chat_PrivateSelf msg);
        public delegate void PushMsgDanceGroupAssignTitle(GameMsg_S2C_DanceGroup_NotifyAssignTitle msg);
        public delegate void PushMsgDanceGroupChangeLeader(GameMsg_S2C_DanceGroup_NotifyChangeLeader msg);
        public delegate void PushMsgDanceGroupDismiss(GameMsg_S2C_DanceGroup_NotifyDismiss msg);
        public delegate void PushMsgDanceGroupRemoveTitle(GameMsg_S2C_DanceGroup_NotifyRemoveTitle msg);
        public delegate void PushMsgDanceGroupRename(GameMsg_S2C_DanceGroup_NotifyRename msg);
        public delegate void PushMsgDanceGroupResetContribute(GameMsg_S2C_DanceGroup_NotifyResetContribute msg);
        public delegate void PushMsgDanceGroupUpdateAnnouncement(GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement msg);
        public delegate void PushMsgDanceGroupUpdateFacility(GameMsg_S2C_DanceGroup_NotifyUpdateFacility msg);
        public delegate void PushMsgDanceGroupUpdateTitle(GameMsg_S2C_DanceGroup_NotifyUpdateTitle msg);
        public delegate void PushMsgDanceGroup_SyncFacility(GameMsg_S2C_DanceGroup_SyncFacility msg);
        public delegate void PushMsgDanceGroupeApplyApplyInvalid(GameMsg_S2C_DanceGroup_NotifyApplyInvalid msg);
        public delegate void PushMsgDanceGroupeMemberIn(GameMsg_S2C_DanceGroup_NotifyMemberIn msg);
        public delegate void PushMsgDanceGroupeUpdateMemberInfo(GameMsg_S2C_DanceGroup_UpdateMemberInfo msg);
        public delegate void PushMsgDanceGroupemberOut(GameMsg_S2C_DanceGroup_NotifyMemberOut msg);
        public delegate void PushMsgDancePartyInfo(GameMsg_S2C_GetDancePartyInfo msg);
        public delegate void PushMsgFriendApplyHandle(GameMsg_S2C_FriendApplicationForward msg);
        public delegate void PushMsgFriendApplyListHandle(GameMsg_S2C_FriendApplicationList msg);
        public delegate void PushMsgFriendHasBeenAcceptedHandle(GameMsg_S2C_NotifyHasBeenAccepted msg);
        public delegate void PushMsgFriendHasBeenRemoveHandle(GameMsg_S2C_HasBeenRemovedFriend msg);
        public delegate void PushMsgFriendListHandle(GameMsg_S2C_FriendList msg);
        public delegate void PushMsgFriendNotityHasMakePairHandel(GameMsg_S2C_NotityHasMakePair msg);
        public delegate void PushMsgFriendUpdateInfoHandel(GameMsg_S2C_UpdateFriendInfo msg);
        public delegate void PushMsgGetCheckInInfoHandle(GameMsg_S2C_GetCheckInInfo msg);
        public delegate void PushMsgGetStarSignInfoHandle(GameMsg_S2C_StarSign_SyncInfo msg);
        public delegate void PushMsgIdolNotifyApply(GameMsg_S2C_Idol_NotifyApply msg);
        public delegate void PushMsgIdolNotifyApplyInvalid(GameMsg_S2C_Idol_NotifyApplyInvalid msg);
        public delegate void PushMsgIdolNotifyChangeLeader(GameMsg_S2C_Idol_NotifyChangeLeader msg);
        public delegate void PushMsgIdolNotifyDismiss(GameMsg_S2C_Idol_NotifyDismiss msg);
        public delegate void PushMsgIdolNotifyMemberIn(GameMsg_S2C_Idol_NotifyMemberIn msg);
        public delegate void PushMsgIdolNotifyMemberOut(GameMsg_S2C_Idol_NotifyMemberOut msg);
        public delegate void PushMsgIdolNotifyRename(GameMsg_S2C_Idol_NotifyRename msg);
        public delegate void PushMsgIdolSyncGroupInfo(GameMsg_S2C_Idol_SyncGroupInfo msg);
        public delegate void PushMsgIdolSyncRoleInfo(GameMsg_S2C_Idol_SyncRoleInfo msg);
        public delegate void PushMsgIdolUpdateBaseInfo(GameMsg_S2C_Idol_UpdateBaseInfo msg);
        public delegate void PushMsgIdolUpdateMemberInfo(GameMsg_S2C_Idol_UpdateMemberInfo msg);
        public delegate void PushMsgLoginHeartBeatRequest(GameMsg_HeartBeatRequest msg);
        public delegate void PushMsgMatchDanPartyPlayerSuc(GameMsg_S2C_DancePartyPrepareMatch msg);
        public delegate void PushMsgObjectInterection(GameMsg_S2C_NotifyObjectInterection msg);
        public delegate void PushMsgPlayerCreateRoleRequest(GameMsg_S2C_RequireCreateRole msg);
        public delegate void PushMsgPresentInfoHandle(GameMSG_S2C_PushPresentInfo msg);
        public delegate void PushMsgPurchaseShopInfo(GameMsg_S2C_PurchaseShopInfo msg);
        public delegate void PushMsgQuestList(GameMsg_S2C_GetQuestListRes msg);
        public delegate void PushMsgRecvAniCardInviteHandle(GameMsg_S2C_NotifyActionInvitee msg);
        public delegate void PushMsgRefreshAttrChange(GameMsg_S2C_RefreshAttrChange msg);
        public delegate void PushMsgRefreshItemForOther(GameMsg_S2C_RefreshItemForOther handle);
        public delegate void PushMsgRemoveAniCardHandle(GameMsg_S2C_NotifyEndAction msg);
        public delegate void PushMsgRetainDanceGrade(GameMsg_S2C_RetainDanceGrade msg);
        public delegate void PushMsgRoleVIPInfoChangedNew(GameMsg_S2C_NotifyRoleVIPInfoChanged handle);
        public delegate void PushMsgRoomBossRoundMarkInfoHandle(GameMsg_S2C_SyncStarSignBossInfo handle);
        public delegate void PushMsgRoomNotifyExecAniCardHandle(GameMsg_S2C_NotifyExecuteAction msg);
        public delegate void PushMsgSerializeDecorationHandle(MSG_S2C_SerializeDecoration msg);
        public delegate void PushMsgSpriteCarrySkillTrigger(GameMsg_S2C_Sprite_CarrySkillTrigger msg);
        public delegate void PushMsgSpriteSelfSprites(GameMsg_S2C_Sprite_SyncSelfSprites msg);
        public delegate void PushMsgSyncAutoChatInfo(GameMsg_S2C_SyncAutoChatInfo msg);
        public delegate void PushMsgUpdateQuestDay(GameMsg_S2C_UpdateQuestDayRes msg);
        public delegate void PushMsgUpdateQuestRes(GameMsg_S2C_UpdateQuestRes msg);
        public delegate void PushMsgUpgradeDanceGrade(MSG_S2C_UpgradeDanceGrade msg);
        public delegate void PushMsgWishingWellInfoHandel(GameMsg_S2C_WishingWellInfo msg);
        #endregion
    }
}
