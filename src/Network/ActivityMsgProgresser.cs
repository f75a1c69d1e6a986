/*
 * Routes activity messages from the game client to whatever code has subscribed to them.
 * RegMsgConstruct pairs each activity message type id with the creation method of a message class,
 * in the shared msgMap of the CGameClient singleton. ContainsMsgProcesser claims a type id when
 * its system bits match the activity group. DispatchMsg then walks a fixed chain of type
 * comparisons and calls the single public delegate field tied to the matching type. An unset field
 * means the message is dropped silently, while a type with no branch is logged as a warning.
 */
using UnityGMClient.Network.Utility;
using System;
namespace UnityGMClient.Network
{
    /// <summary>
    /// Keeps no state beyond the public handler fields, so what happens to a message depends only
    /// on which fields are assigned when DispatchMsg runs. Subscribers set those fields from
    /// outside. Assigning with = replaces an earlier subscriber, while += chains another one after
    /// it.
    /// </summary>
    public class ActivityMsgProgresser : IMsgProcesser
    {
        /// <summary>
        /// Receives the reply for MSG_S2C_Activity_GetOpenInfo. Most fields here are
        /// Action&lt;object&gt; and get the GameMsgBase unchanged. The subscriber must cast it to
        /// the class that RegMsgConstruct pairs with that type id, here
        /// GameMsg_S2C_Activity_GetOpenInfo.
        /// </summary>
        public Action<object> GetOpeningIdsHandler;

        /// <summary>
        /// Each field in these Info/Reward pairs is invoked from exactly one branch of DispatchMsg,
        /// keyed on the type id with the matching name. A field left null leaves its type unhandled
        /// without any log.
        /// </summary>
        public Action<object> GetAcumLoginInfoHandler;
        public Action<object> GetAcumLoginRewardHandler;

        public Action<object> GetSevenDayInfoHandler;
        public Action<object> GetSevenDayRewardHandler;

        public Action<object> GetActivityLevelInfoHandler;
        public Action<object> GetActivityLevelRewardHandler;

        public Action<object> GetActivityPowerInfoHandler;
        public Action<object> GetActivityPowerRewardHandler;

        public Action<object> GetActivityExchangeInfoHandler;
        public Action<object> GetActivityExchangeRewardHandler;

        public Action<object> GetActivityConsumeInfoHandler;
        public Action<object> GetActivityConsumeRewardHandler;

        /// <summary>
        /// Unlike most fields, these three take concrete message classes. DispatchMsg converts msg
        /// with as before calling, so a message whose runtime class differs arrives as null rather
        /// than throwing.
        /// </summary>
        public Action<GameMsg_S2C_Facebook_SynInfo> FacebookSyncInfoHandler;
        /// <summary>
        /// Tied to the type id MSG_C2S_GetFacebookShareReward. It fires only when a message with
        /// that id is passed to DispatchMsg.
        /// </summary>
        public Action<GameMsg_C2S_GetFacebookShareReward> GetFacebookShareReward;
        public Action<GameMsg_S2C_GetFacebookShareRewardRes> GetFacebookShareRewardRes;
        
        /// <summary>
        /// Gift-code reply handler. From here to the card pair, the fields are Action&lt;object&gt;
        /// again and receive the base message.
        /// </summary>
        public Action<object> GetGiftCodeRewardRes;

        public Action<object> GetActivityChargeInfoRes;
        public Action<object> GetActivityChargeRewardRes;

        public Action<object> GetActivityTextInfoRes;
        public Action<object> GetActivityOnlineInfoRes;
        public Action<object> GetActivityOnlineRewardRes;
        public Action<object> GetActivityDailyChargeInfoRes;
        public Action<object> GetActivityDailyChargeRewardRes;

        /// <summary>
        /// Field names do not always match their type ids. GetActTimeLimitBuyRewardRes fires for
        /// GameMsg_S2C_DoActivityTimeLimitBuyRes, and GetActLuckInfoRes fires for
        /// MSG_S2C_GetActivityLuckyInfoRes. When tracing one of these, search DispatchMsg by field
        /// name rather than by type name.
        /// </summary>
        public Action<object> GetActivityCompensationInfoRes;
        public Action<object> GetActivityCompensationRewardRes;
        public Action<object> GetActTimeLimitBuyInfoRes;
        public Action<object> GetActTimeLimitBuyRewardRes;
        public Action<object> GetActLuckInfoRes;
        public Action<object> GetActHornInfoRes;
        public Action<object> GetActHornRewardRes;
        public Action<object> GetActTaskInfoRes;
        public Action<object> GetActTaskRewardRes;

        /// <summary>
        /// The day-login group has three separate replies: info, reward and select. Each is routed
        /// to its own field.
        /// </summary>
        public Action<object> GetDayLoginInfoRes;
        public Action<object> GetDayLoginRewardRes;
        public Action<object> GetDayLoginSelectRes;

        /// <summary>
        /// The puzzle group has three handlers, fed by MSG_S2C_GetActivityPuzzleRes,
        /// MSG_S2C_GetActivityPuzzleOpenRes and MSG_S2C_GetActivityPuzzleRewardRes respectively.
        /// </summary>
        public Action<object> GetActPuzzleRes;
        public Action<object> GetActPuzzleOpenRes;
        public Action<object> GetActPuzzleRewardRes;

        /// <summary>
        /// Typed like the share-reward fields. DispatchMsg passes msg as the concrete card class,
        /// which is null if the runtime class differs.
        /// </summary>
        public Action<GameMsg_S2C_UpdateActivityCardInfo> UpdateActivityCardInfo;
        public Action<GameMsg_S2C_GetActivityCardRewardRes> GetActivityCardRewardRes;

        /// <summary>
        /// SyncRechargeBuyInfo receives MSG_S2C_RechargeBuy_SyncInfo and GetActRechargeBuyRes
        /// receives MSG_S2C_GetActivityRechargeBuyRes. Both get the untyped base message.
        /// </summary>
        public Action<object> SyncRechargeBuyInfo;
        public Action<object> GetActRechargeBuyRes;

        /// <summary>
        /// Hands msgMap one type id and one creation method for every type that DispatchMsg has a
        /// branch for. The class chosen here fixes the runtime class that handlers see. The
        /// as-conversions in DispatchMsg and the casts done by subscribers must therefore agree
        /// with it. A second call adds every pair again, and how msgMap treats a repeat is up to
        /// AddMsgConstructer.
        /// </summary>
        public void RegMsgConstruct()
        {
            // Every call goes through CSingleton<CGameClient>.Singleton. The pairs are stored in
            // the one shared client's map, not in this instance, so they stay registered
            // regardless of which processor object made the call.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetOpenInfo, GameMsg_S2C_Activity_GetOpenInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetAcumLoginInfo, GameMsg_S2C_Activity_GetAcumLoginInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetAcumLoginReward, GameMsg_S2C_Activity_GetAcumLoginReward.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetSevenDayInfoRes, GameMsg_S2C_Activity_GetSevenDayInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetSevenDayRewardRes, GameMsg_S2C_Activity_GetSevenDayRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityLevelInfoRes, GameMsg_C2S_Activity_GetActivityLevelInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_C2S_Activity_GetActivityLevelRewardRes, GameMsg_C2S_Activity_GetActivityLevelRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityPowerInfoRes, GameMsg_S2C_Activity_GetActivityPowerInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityPowerRewardRes, GameMsg_S2C_Activity_GetActivityPowerRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityExchangeInfoRes, GameMsg_S2C_Activity_GetActivityExchangeInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityExchangeRewardRes, GameMsg_S2C_Activity_GetActivityExchangeRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityConsumeInfoRes, GameMsg_S2C_Activity_GetActivityConsumeInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Activity_GetActivityConsumeRewardRes, GameMsg_S2C_Activity_GetActivityConsumeRewardRes.CreateMsg);
            // These three classes expose CreatMsg rather than CreateMsg. They are passed to
            // AddMsgConstructer in exactly the same way as the others.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Facebook_SyncInfo, GameMsg_S2C_Facebook_SynInfo.CreatMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_C2S_GetFacebookShareReward, GameMsg_C2S_GetFacebookShareReward.CreatMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetFacebookShareRewardRes, GameMsg_S2C_GetFacebookShareRewardRes.CreatMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetGiftCodeRewardRes, GameMsg_S2C_GetGiftCodeRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityChargeInfoRes, GameMsg_S2C_GetActivityChargeInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityChargeRewardRes, GameMsg_S2C_GetActivityChargeRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityTextInfoRes, GameMsg_S2C_GetActivityTextInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityOnlineInfoRes, GameMsg_S2C_GetActivityOnlineInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityOnlineRewardRes, GameMsg_S2C_GetActivityOnlineRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetDailyChargeInfoRes, GameMsg_S2C_GetDailyChargeInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetDailyChargeRewardRes, GameMsg_S2C_DailyChargeRewardRes.CreateMsg);

            // Registers the compensation, time-limited purchase, lucky, horn and task types. The
            // time-limit pair uses type ids spelled with a GameMsg_ prefix instead of MSG_.
            // DispatchMsg keys on those same ids, so the two places stay consistent.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityCompensationInfoRes, GameMsg_S2C_GetActivityCompensationInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityCompensationRes, GameMsg_S2C_GetActivityCompensationRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.GameMsg_S2C_GetActivityTimeLimitBuyRes, GameMsg_S2C_GetActivityTimeLimitBuyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.GameMsg_S2C_DoActivityTimeLimitBuyRes, GameMsg_S2C_DoActivityTimeLimitBuyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityLuckyInfoRes, GameMsg_S2C_GetActivityLuckyInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityHornRes, GameMsg_S2C_GetActivityHornInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityHornRewardRes, GameMsg_S2C_GetActivityHornRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityTaskInfoRes, GameMsg_S2C_GetActivityTaskInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityTaskRewardRes, GameMsg_S2C_GetActivityTaskRewardRes.CreateMsg);

            // Registers the three day-login types, in the same order in which DispatchMsg tests
            // them.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetDayLoginInfoRes, GameMsg_S2C_GetDayLoginInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetDayLoginRewardRes, GameMsg_S2C_GetDayLoginRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetDayLoginSelectRes, GameMsg_S2C_GetDayLoginSelectRes.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityPuzzleRes, GameMsg_S2C_GetActivityPuzzleRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityPuzzleOpenRes, GameMsg_S2C_GetActivityPuzzleOpenRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityPuzzleRewardRes, GameMsg_S2C_GetActivityPuzzleRewardRes.CreateMsg);

            // DispatchMsg converts card messages to exactly these classes with as. Changing a
            // class here means changing the matching field type too, or the handler will receive
            // null.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateActivityCardInfo, GameMsg_S2C_UpdateActivityCardInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityCardRewardRes, GameMsg_S2C_GetActivityCardRewardRes.CreateMsg);

            // The recharge-buy pair ends both this list and the DispatchMsg chain. Adding an
            // activity type takes an entry here, a handler field, and a branch in DispatchMsg;
            // without the branch, its messages only reach the warning.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RechargeBuy_SyncInfo, GameMsg_S2C_RechargeBuy_SyncInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetActivityRechargeBuyRes, GameMsg_S2C_GetActivityRechargeBuyRes.CreateMsg);
        }

        /// <summary>
        /// Claims a message by its type id alone. It does not check whether DispatchMsg has a
        /// branch for that id, so an activity-group id with no branch is accepted here and later
        /// logged by the final else.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // Casting to ushort keeps the low 16 bits of the enum value, and those bits are what
            // gets masked.
            ushort msgId = (ushort)msgType;
            // Keeps only the bits selected by MSG_SYSTEM_MASK. The id is accepted when those bits
            // equal MSG_TYPE_ACTIVITY, whatever its remaining bits hold.
            return (msgId & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_ACTIVITY;
        }

        /// <summary>
        /// Compares msg.Type against each known type in order and stops at the first match, so a
        /// message reaches at most one handler field. msg must be non-null, because msg.Type is
        /// read before any check. Handlers run synchronously inside this call, and an exception
        /// thrown by a subscriber propagates out of DispatchMsg to its caller.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            // The chain is linear, so a type near the end, such as the recharge-buy reply, is
            // compared against every earlier type before it matches.
            if (msg.Type == GameMsgType.MSG_S2C_Activity_GetOpenInfo)
            {
                // A null field means nobody has subscribed. The message is then dropped without
                // the warning that the final else writes, so a missing subscription leaves no
                // trace in the log.
                if (GetOpeningIdsHandler != null)
                    GetOpeningIdsHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetAcumLoginInfo)
            {
                if (GetAcumLoginInfoHandler != null)
                    GetAcumLoginInfoHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetAcumLoginReward)
            {
                if (GetAcumLoginRewardHandler != null)
                    GetAcumLoginRewardHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetSevenDayInfoRes)
            {
                if (GetSevenDayInfoHandler != null)
                    GetSevenDayInfoHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetSevenDayRewardRes)
            {
                if (GetSevenDayRewardHandler != null)
                    GetSevenDayRewardHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityLevelInfoRes)
            {
                if (GetActivityLevelInfoHandler != null)
                    GetActivityLevelInfoHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_C2S_Activity_GetActivityLevelRewardRes)
            {
                if (GetActivityLevelRewardHandler != null)
                    GetActivityLevelRewardHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityPowerInfoRes)
            {
                if (GetActivityPowerInfoHandler != null)
                    GetActivityPowerInfoHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityPowerRewardRes)
            {
                if (GetActivityPowerRewardHandler != null)
                    GetActivityPowerRewardHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityExchangeInfoRes)
            {
                if (GetActivityExchangeInfoHandler != null)
                    GetActivityExchangeInfoHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityExchangeRewardRes)
            {
                if (GetActivityExchangeRewardHandler != null)
                    GetActivityExchangeRewardHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityConsumeInfoRes)
            {
                if (GetActivityConsumeInfoHandler != null)
                    GetActivityConsumeInfoHandler.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Activity_GetActivityConsumeRewardRes)
            {
                if (GetActivityConsumeRewardHandler != null)
                    GetActivityConsumeRewardHandler.Invoke(msg);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Facebook_SyncInfo)
            {
                if(FacebookSyncInfoHandler != null)
                {
                    // as yields null instead of throwing when msg is not a
                    // GameMsg_S2C_Facebook_SynInfo. The handler can therefore be called with null,
                    // though only when the field itself is set.
                    GameMsg_S2C_Facebook_SynInfo facebookMsg = msg as GameMsg_S2C_Facebook_SynInfo;
                    FacebookSyncInfoHandler(facebookMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_C2S_GetFacebookShareReward)
            {
                if(GetFacebookShareReward != null)
                {
                    // The same as-conversion, to the request class registered for this id. A
                    // message of a different runtime class reaches the handler as null.
                    GameMsg_C2S_GetFacebookShareReward msgReq = msg as GameMsg_C2S_GetFacebookShareReward;
                    GetFacebookShareReward(msgReq);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_GetFacebookShareRewardRes)
            {
                if(GetFacebookShareRewardRes != null)
                {
                    // Converted to GameMsg_S2C_GetFacebookShareRewardRes, the class whose CreatMsg
                    // RegMsgConstruct pairs with this type id.
                    GameMsg_S2C_GetFacebookShareRewardRes msgRes = msg as GameMsg_S2C_GetFacebookShareRewardRes;
                    GetFacebookShareRewardRes(msgRes);
                }
            }
            //gift code
            else if (msg.Type == GameMsgType.MSG_S2C_GetGiftCodeRewardRes)
            {
                // Passed through untyped. The subscriber casts it to
                // GameMsg_S2C_GetGiftCodeRewardRes, the class paired with this id at registration.
                if (GetGiftCodeRewardRes != null)
                    GetGiftCodeRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityChargeInfoRes)
            {
                if (GetActivityChargeInfoRes != null)
                    GetActivityChargeInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityChargeRewardRes)
            {
                if (GetActivityChargeRewardRes != null)
                    GetActivityChargeRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityTextInfoRes)
            {
                if (GetActivityTextInfoRes != null)
                    GetActivityTextInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityOnlineInfoRes)
            {
                if (GetActivityOnlineInfoRes != null)
                    GetActivityOnlineInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityOnlineRewardRes)
            {
                if (GetActivityOnlineRewardRes != null)
                    GetActivityOnlineRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetDailyChargeInfoRes)
            {
                if (GetActivityDailyChargeInfoRes != null)
                    GetActivityDailyChargeInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetDailyChargeRewardRes)
            {
                if (GetActivityDailyChargeRewardRes != null)
                    GetActivityDailyChargeRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityCompensationInfoRes)
            {
                // From here some branches call the delegate directly instead of through Invoke.
                // Both forms call every subscriber in the delegate's chain in order, so the result
                // is the same.
                if (GetActivityCompensationInfoRes != null)
                    GetActivityCompensationInfoRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityCompensationRes)
            {
                if (GetActivityCompensationRewardRes != null)
                    GetActivityCompensationRewardRes(msg);
            }
            else if (msg.Type == GameMsgType.GameMsg_S2C_GetActivityTimeLimitBuyRes)
            {
                // The info reply for time-limited purchases uses the id
                // GameMsg_S2C_GetActivityTimeLimitBuyRes, registered with the class of the same
                // name.
                if (GetActTimeLimitBuyInfoRes != null)
                    GetActTimeLimitBuyInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.GameMsg_S2C_DoActivityTimeLimitBuyRes)
            {
                // The purchase reply GameMsg_S2C_DoActivityTimeLimitBuyRes goes to
                // GetActTimeLimitBuyRewardRes, even though that field is named for a reward.
                if (GetActTimeLimitBuyRewardRes != null)
                    GetActTimeLimitBuyRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityLuckyInfoRes)
            {
                if (GetActLuckInfoRes != null)
                    GetActLuckInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityHornRes)
            {
                if (GetActHornInfoRes != null)
                    GetActHornInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityHornRewardRes)
            {
                if (GetActHornRewardRes != null)
                    GetActHornRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityTaskInfoRes)
            {
                if (GetActTaskInfoRes != null)
                    GetActTaskInfoRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityTaskRewardRes)
            {
                if (GetActTaskRewardRes != null)
                    GetActTaskRewardRes.Invoke(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetDayLoginInfoRes)
            {
                // The day-login replies are passed untyped. Each subscriber casts to the class
                // paired with its id, for example GameMsg_S2C_GetDayLoginInfoRes here.
                if (GetDayLoginInfoRes != null)
                    GetDayLoginInfoRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetDayLoginRewardRes)
            {
                if (GetDayLoginRewardRes != null)
                    GetDayLoginRewardRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetDayLoginSelectRes)
            {
                if (GetDayLoginSelectRes != null)
                    GetDayLoginSelectRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityPuzzleRes)
            {
                if(GetActPuzzleRes != null)
                    GetActPuzzleRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityPuzzleOpenRes)
            {
                if (GetActPuzzleOpenRes != null)
                    GetActPuzzleOpenRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityPuzzleRewardRes)
            {
                if (GetActPuzzleRewardRes != null)
                    GetActPuzzleRewardRes(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateActivityCardInfo)
            {
                // The message is converted with as GameMsg_S2C_UpdateActivityCardInfo, and null is
                // passed if the runtime class differs.
                if (UpdateActivityCardInfo != null)
                    UpdateActivityCardInfo(msg as GameMsg_S2C_UpdateActivityCardInfo);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityCardRewardRes)
            {
                if (GetActivityCardRewardRes != null)
                    GetActivityCardRewardRes(msg as GameMsg_S2C_GetActivityCardRewardRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_RechargeBuy_SyncInfo)
            {
                // Untyped again. The subscriber casts to GameMsg_S2C_RechargeBuy_SyncInfo, the
                // class registered for this id.
                if (SyncRechargeBuyInfo != null)
                    SyncRechargeBuyInfo(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetActivityRechargeBuyRes)
            {
                if (GetActRechargeBuyRes != null)
                    GetActRechargeBuyRes(msg);
            }
            else
            {
                // Reached by any type that no branch above matched, including activity-group ids
                // that ContainsMsgProcesser accepted. The type's name is written through the
                // CTrace singleton's warn, and the message is otherwise discarded.
                CSingleton<CTrace>.Singleton.warn("ActivityMsgProgresser ingore msg, msg type = {0}", msg.Type.ToString());
            }
        }
    }
}
