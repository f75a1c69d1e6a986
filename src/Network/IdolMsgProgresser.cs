/*
 * Turns server-to-client idol-group messages into typed callbacks. RegMsgConstruct adds a
 * CreateMsg factory for each idol message type to the msgMap held by the CGameClient singleton.
 * DispatchMsg receives an already-built GameMsgBase, finds its branch by comparing msg.Type, casts
 * it with `as` and invokes the matching public callback field when it is non-null.
 * ContainsMsgProcesser decides by a bit mask on the type value whether a message type belongs to
 * this processor. The callback fields are public and are not set in this class, so other code
 * assigns them, and any left null make their messages drop silently.
 */
using System;
using System.Net.Sockets;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class IdolMsgProgresser : IMsgProcesser
    {
        /// <summary>
        /// Push-notification callbacks typed with CClientCore delegates. DispatchMsg calls each one
        /// only for its own message type; while a field is null that type is ignored with no
        /// warning, unlike unknown types, which are logged.
        /// </summary>
        public CClientCore.PushMsgIdolUpdateBaseInfo onIdolUpdateBaseInfoHandle;
        public CClientCore.PushMsgIdolSyncGroupInfo onIdolSyncGroupInfoHandle;
        public CClientCore.PushMsgIdolSyncRoleInfo onIdolSyncRoleInfoHandle;
        public CClientCore.PushMsgIdolNotifyApplyInvalid onIdolNotifyApplyInvalidHandle;
        public CClientCore.PushMsgIdolNotifyChangeLeader onIdolNotifyChangeLeaderHandle;
        public CClientCore.PushMsgIdolNotifyDismiss onIdolNotifyDismissHandle;
        public CClientCore.PushMsgIdolNotifyMemberIn onIdolNotifyMemberInHandle;
        public CClientCore.PushMsgIdolNotifyMemberOut onIdolNotifyMemberOutHandle;
        public CClientCore.PushMsgIdolNotifyApply onIdolNotifyApplyHandle;
        public CClientCore.PushMsgIdolNotifyRename onIdolNotifyRenameHandle;
        public CClientCore.PushMsgIdolUpdateMemberInfo onIdolUpdateMemberInfoHandle;

        /// <summary>
        /// Request-result callbacks typed with CClientCore delegates. The field names do not always
        /// match the message names they serve: onIdolCreateGroupResHandle receives
        /// MSG_S2C_Idol_CreateRes, and onIdolReplyQuitResHandle (below) receives
        /// MSG_S2C_Idol_QuitRes.
        /// </summary>
        public CClientCore.MsgCallbackIdolApplyRes onIdolApplyResHandle;
        public CClientCore.MsgCallbackIdolAutoApplyRes onIdolAutoApplyResHandle;
        public CClientCore.MsgCallbackIdolCancelApplyRes onIdolCancelApplyResHandle;
        public CClientCore.MsgCallbackIdolChangeLeaderRes onIdolChangeLeaderResHandle;
        public CClientCore.MsgCallbackIdolCreateGroupRes onIdolCreateGroupResHandle;
        public CClientCore.MsgCallbackIdolDismissRes onIdolDismissResHandle;
        public CClientCore.MsgCallbackIdolGetApplyListRes onIdolGetApplyListResHandle;
        public CClientCore.MsgCallbackIdolGetListRes onIdolGetListResHandle;
        public CClientCore.MsgCallbackIdolKickMemberRes onIdolKickMemberResHandle;
        public CClientCore.MsgCallbackIdolRenameRes onIdolRenameResHandle;

        public CClientCore.MsgCallbackIdolReplyApplyRes onIdolReplyApplyResHandle;
        /// <summary>
        /// Declared as Action over the concrete message class rather than a CClientCore delegate,
        /// so a subscriber receives GameMsg_S2C_Idol_BatchReplyApplyRes directly; the dispatch
        /// branch passes the `as` cast result straight in.
        /// </summary>
        public Action<GameMsg_S2C_Idol_BatchReplyApplyRes> onIdolBatchReplyApplyHandle;
        public CClientCore.MsgCallbackIdolReplyQuitRes onIdolReplyQuitResHandle;
        public CClientCore.MsgCallbackIdolSearchGroupRes onIdolSearchGroupResHandle;
        public CClientCore.MsgCallbackIdolGetNoticeListRes onIdolGetNoticeListResHandle;
        public CClientCore.MsgCallbackIdolGetNoticeRewardRes onIdolGetNoticeRewardResHandle;
        public CClientCore.MsgCallbackIdolBattleInfoRes onIdolBattleInfoResHandle;
        public CClientCore.MsgCallbackIdolBattleJoinRes onIdolBattleJoinResHandle;
        public CClientCore.MsgCallbackIdolBattleWeedOutRes onIdolBattleWeedOutResHandle;
        public CClientCore.MsgCallbackIdolBattleChampionRes onIdolBattleChampionResHandle;
        public CClientCore.MsgCallbackIdolSearchBattleGroupRes onIdolSearchBattleGroupResHandle;
        /// <summary>
        /// Invoked for MSG_S2C_Idol_ReceiveNoticeRes; like the other Action fields, it is called
        /// with the `as` cast of the incoming message.
        /// </summary>
        public Action<GameMsg_S2C_Idol_ReceiveNoticeRes> onIdolReceiveNoticeHandle;

        /// <summary>
        /// Serves MSG_S2C_NotifyFinishNotice, whose type name lacks the Idol prefix, while its
        /// message class is GameMsg_S2C_Idol_NotifyFinisNotice; both spellings are used as they
        /// stand in the registration and dispatch.
        /// </summary>
        public Action<GameMsg_S2C_Idol_NotifyFinisNotice> notifyFinishNotice;

        /// <summary>
        /// Exchange callbacks; onIdolRefreshExchangeResHandle is the one invoked for
        /// MSG_S2C_Idol_ExchangeRefreshRes.
        /// </summary>
        public Action<GameMsg_S2C_Idol_GetExchangeInfoRes> onIdolGetExchangeInfoResHandle;
        public Action<GameMsg_S2C_Idol_ExchangeRefreshRes> onIdolRefreshExchangeResHandle;
        public Action<GameMsg_S2C_Idol_ExchangeItemRes> onIdolExchangeItemResHandle;

        /// <summary>
        /// Champion-info and worship callbacks, dispatched from the last two branches before the
        /// warning fallback.
        /// </summary>
        public Action<GameMsg_S2C_Idol_ChampionInfoRes> onIdolChampionInfoHandle;
        public Action<GameMsg_S2C_Idol_WorshipRes> onIdolWorshipResHandle;

        /// <summary>
        /// Each call pairs a GameMsgType with the static CreateMsg of a message class in the shared
        /// msgMap. Every type that DispatchMsg branches on is registered somewhere in this method,
        /// so a new idol message needs three edits kept in step: a registration here, a callback
        /// field, and a branch in DispatchMsg.
        /// </summary>
        public void RegMsgConstruct()
        {
            // Register GameMsg_S2C_Idol_Create
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_CreateRes, GameMsg_S2C_Idol_CreateRes.CreateMsg);
            // The message class passed for each type is the one DispatchMsg later casts to; if
            // they differed, the `as` cast in the dispatch branch would yield null and the
            // callback would receive null.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ApplyRes, GameMsg_S2C_Idol_ApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_AutoApplyRes, GameMsg_S2C_Idol_AutoApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_CancelApplyRes, GameMsg_S2C_Idol_CancelApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ChangeLeaderRes, GameMsg_S2C_Idol_ChangeLeaderRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_DismissRes, GameMsg_S2C_Idol_DismissRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_GetApplyListRes, GameMsg_S2C_Idol_ApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_GetListRes, GameMsg_S2C_Idol_GetListRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_KickMemberRes, GameMsg_S2C_Idol_KickMemberRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyApplyInvalid, GameMsg_S2C_Idol_NotifyApplyInvalid.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyChangeLeader, GameMsg_S2C_Idol_NotifyChangeLeader.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyDismiss, GameMsg_S2C_Idol_NotifyDismiss.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyMemberIn, GameMsg_S2C_Idol_NotifyMemberIn.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyMemberOut, GameMsg_S2C_Idol_NotifyMemberOut.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyRename, GameMsg_S2C_Idol_NotifyRename.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_QuitRes, GameMsg_S2C_Idol_QuitRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_RenameRes, GameMsg_S2C_Idol_RenameRes.CreateMsg);

            // Apply-reply, search and sync messages; these share the same msgMap as the
            // group-management registrations above.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_NotifyApply, GameMsg_S2C_Idol_NotifyApply.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ReplyApplyRes, GameMsg_S2C_Idol_ReplyApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_BatchReplyApplyRes, GameMsg_S2C_Idol_BatchReplyApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_SearchGroupRes, GameMsg_S2C_Idol_SearchGroupRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_SyncGroupInfo, GameMsg_S2C_Idol_SyncGroupInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_SyncRoleInfo, GameMsg_S2C_Idol_SyncRoleInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_UpdateMemberInfo, GameMsg_S2C_Idol_UpdateMemberInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_GetApplyListRes, GameMsg_S2C_Idol_GetApplyListRes.CreateMsg);
            // UpdateBaseInfo is dispatched to onIdolUpdateBaseInfoHandle, one of the push
            // callbacks declared first among the fields.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_UpdateBaseInfo, GameMsg_S2C_Idol_UpdateBaseInfo.CreateMsg);
            // Notice list and notice reward results, followed by the battle results, each matched
            // to a MsgCallback field of the same name stem.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_GetNoticeListRes, GameMsg_S2C_Idol_GetNoticeListRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_GetNoticeRewardRes, GameMsg_S2C_Idol_GetNoticeRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_BattleInfoRes, GameMsg_S2C_Idol_BattleInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_BattleJoinRes, GameMsg_S2C_Idol_BattleJoinRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_BattleWeedOutRes, GameMsg_S2C_Idol_BattleWeedOutRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_BattleChampionRes, GameMsg_S2C_Idol_BattleChampionRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_SearchBattleGroupRes, GameMsg_S2C_Idol_SearchBattleGroupRes.CreateMsg);
            // ReceiveNoticeRes and the finish-notice type are the two notice messages handled
            // through Action fields instead of CClientCore delegates.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ReceiveNoticeRes, GameMsg_S2C_Idol_ReceiveNoticeRes.CreateMsg);
            // The type constant here is MSG_S2C_NotifyFinishNotice, not an Idol-prefixed constant;
            // whether it reaches this processor still depends on ContainsMsgProcesser's mask test.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyFinishNotice, GameMsg_S2C_Idol_NotifyFinisNotice.CreateMsg);

            // Exchange info, refresh and item results; each is dispatched to an Action field typed
            // with the same class registered here.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_GetExchangeInfoRes, GameMsg_S2C_Idol_GetExchangeInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ExchangeRefreshRes, GameMsg_S2C_Idol_ExchangeRefreshRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ExchangeItemRes, GameMsg_S2C_Idol_ExchangeItemRes.CreateMsg);

            // Champion info and worship results, the last registrations; their dispatch branches
            // are likewise the last before the warning fallback.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_ChampionInfoRes, GameMsg_S2C_Idol_ChampionInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Idol_WorshipRes, GameMsg_S2C_Idol_WorshipRes.CreateMsg);
        }


        /// <summary>
        /// Branches are tested top to bottom and the first equal type wins, so a message runs at
        /// most one callback. A null msg throws at the first msg.Type read. Exceptions thrown by a
        /// callback are not caught here and propagate to the caller. A multicast delegate runs all
        /// of its subscribers in order.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if(msg.Type == GameMsgType.MSG_S2C_Idol_ApplyRes)
            {
                // `as` returns null instead of throwing when the built object is not this class,
                // so the callback can receive null if the registered factory produced a different
                // type.
                var typedMsg = msg as GameMsg_S2C_Idol_ApplyRes;
                // The null check keeps an unassigned callback from throwing; the message is then
                // discarded without reaching the warning at the end.
                if(onIdolApplyResHandle != null)
                {
                    // The callback runs synchronously on the caller's thread, so DispatchMsg
                    // returns only after every subscriber has finished.
                    onIdolApplyResHandle(typedMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_AutoApplyRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_AutoApplyRes;
                if(onIdolAutoApplyResHandle != null)
                {
                    onIdolAutoApplyResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_GetNoticeListRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_GetNoticeListRes;
                if(onIdolGetNoticeListResHandle != null)
                {
                    onIdolGetNoticeListResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_GetNoticeRewardRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_GetNoticeRewardRes;
                if(onIdolGetNoticeRewardResHandle != null)
                {
                    onIdolGetNoticeRewardResHandle(typedMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_BattleInfoRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_BattleInfoRes;
                if(onIdolBattleInfoResHandle != null)
                {
                    onIdolBattleInfoResHandle(typedMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_BattleJoinRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_BattleJoinRes;
                if(onIdolBattleJoinResHandle != null)
                {
                    onIdolBattleJoinResHandle(typedMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_BattleWeedOutRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_BattleWeedOutRes;
                if(onIdolBattleWeedOutResHandle != null)
                {
                    onIdolBattleWeedOutResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_BattleChampionRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_BattleChampionRes;
                if(onIdolBattleChampionResHandle != null)
                {
                    onIdolBattleChampionResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_SearchBattleGroupRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_SearchBattleGroupRes;
                if(onIdolSearchBattleGroupResHandle != null)
                {
                    onIdolSearchBattleGroupResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_CancelApplyRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_CancelApplyRes;
                if(onIdolCancelApplyResHandle != null)
                {
                    onIdolCancelApplyResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_ChangeLeaderRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_ChangeLeaderRes;
                if(onIdolChangeLeaderResHandle != null)
                {
                    onIdolChangeLeaderResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_CreateRes)
            {
                // CreateRes is delivered to onIdolCreateGroupResHandle, whose name says
                // CreateGroup, not Create.
                var typedMsg = msg as GameMsg_S2C_Idol_CreateRes;
                if(onIdolCreateGroupResHandle != null)
                {
                    onIdolCreateGroupResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_DismissRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_DismissRes;
                if(onIdolDismissResHandle != null)
                {
                    onIdolDismissResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_GetApplyListRes)
            {
                // Cast to GameMsg_S2C_Idol_GetApplyListRes; the callback receives null if msgMap
                // built this type with a factory for any other class.
                var typedMsg = msg as GameMsg_S2C_Idol_GetApplyListRes;
                if(onIdolGetApplyListResHandle != null)
                {
                    onIdolGetApplyListResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_GetListRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_GetListRes;
                if(onIdolGetListResHandle != null)
                {
                    onIdolGetListResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_KickMemberRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_KickMemberRes;
                if(onIdolKickMemberResHandle != null)
                {
                    onIdolKickMemberResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyApplyInvalid)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyApplyInvalid;
                if(onIdolNotifyApplyInvalidHandle != null)
                {
                    onIdolNotifyApplyInvalidHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyChangeLeader)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyChangeLeader;
                if(onIdolNotifyChangeLeaderHandle != null)
                {
                    onIdolNotifyChangeLeaderHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyDismiss)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyDismiss;
                if(onIdolNotifyDismissHandle != null)
                {
                    onIdolNotifyDismissHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyMemberIn)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyMemberIn;
                if(onIdolNotifyMemberInHandle != null)
                {
                    onIdolNotifyMemberInHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyMemberOut)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyMemberOut;
                if(onIdolNotifyMemberOutHandle != null)
                {
                    onIdolNotifyMemberOutHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyApply)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyApply;
                if(onIdolNotifyApplyHandle != null)
                {
                    onIdolNotifyApplyHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_NotifyRename)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_NotifyRename;
                if(onIdolNotifyRenameHandle != null)
                {
                    onIdolNotifyRenameHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_QuitRes)
            {
                // QuitRes goes to onIdolReplyQuitResHandle; no field is named after QuitRes
                // itself.
                var typedMsg = msg as GameMsg_S2C_Idol_QuitRes;
                if(onIdolReplyQuitResHandle != null)
                {
                    onIdolReplyQuitResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_RenameRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_RenameRes;
                if(onIdolRenameResHandle != null)
                {
                    onIdolRenameResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_ReplyApplyRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_ReplyApplyRes;
                if(onIdolReplyApplyResHandle != null)
                {
                    onIdolReplyApplyResHandle(typedMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_BatchReplyApplyRes)
            {
                // The cast is done inline, so no typed local exists; the null check on the
                // delegate still guards the call.
                if(onIdolBatchReplyApplyHandle != null)
                    onIdolBatchReplyApplyHandle(msg as GameMsg_S2C_Idol_BatchReplyApplyRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_SearchGroupRes)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_SearchGroupRes;
                if(onIdolSearchGroupResHandle != null)
                {
                    onIdolSearchGroupResHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_SyncGroupInfo)
            {
                // Group-info sync is handed to onIdolSyncGroupInfoHandle; this branch and the
                // role-info and member-info branches below follow the same check-and-invoke
                // pattern.
                var typedMsg = msg as GameMsg_S2C_Idol_SyncGroupInfo;
                if(onIdolSyncGroupInfoHandle != null)
                {
                    onIdolSyncGroupInfoHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_UpdateBaseInfo)
            {
                // UpdateBaseInfo sits between the two sync branches; its position changes only how
                // many comparisons run before it matches.
                var typedMsg = msg as GameMsg_S2C_Idol_UpdateBaseInfo;
                if(onIdolUpdateBaseInfoHandle != null)
                {
                    onIdolUpdateBaseInfoHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_SyncRoleInfo)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_SyncRoleInfo;
                if(onIdolSyncRoleInfoHandle != null)
                {
                    onIdolSyncRoleInfoHandle(typedMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Idol_UpdateMemberInfo)
            {
                var typedMsg = msg as GameMsg_S2C_Idol_UpdateMemberInfo;
                if(onIdolUpdateMemberInfoHandle != null)
                {
                    onIdolUpdateMemberInfoHandle(typedMsg);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_ReceiveNoticeRes)
            {
                // Same inline-cast form as the batch-reply branch; the result may be null for the
                // reason given at the first branch.
                if(onIdolReceiveNoticeHandle != null)
                {
                    onIdolReceiveNoticeHandle(msg as GameMsg_S2C_Idol_ReceiveNoticeRes);
                }
            }
            else if(msg.Type == GameMsgType.MSG_S2C_NotifyFinishNotice)
            {
                // Finish-notice branch on one line: null check and invoke with the `as` cast,
                // matching the type registered with the misspelled class name.
                if(notifyFinishNotice != null) notifyFinishNotice(msg as GameMsg_S2C_Idol_NotifyFinisNotice);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_GetExchangeInfoRes)
            {
                // The three exchange branches each pair one exchange type with its Action field;
                // none of them logs when its field is null.
                if(onIdolGetExchangeInfoResHandle != null) onIdolGetExchangeInfoResHandle(msg as GameMsg_S2C_Idol_GetExchangeInfoRes);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_ExchangeRefreshRes)
            {
                if(onIdolRefreshExchangeResHandle != null) onIdolRefreshExchangeResHandle(msg as GameMsg_S2C_Idol_ExchangeRefreshRes);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_ExchangeItemRes)
            {
                if(onIdolExchangeItemResHandle != null) onIdolExchangeItemResHandle(msg as GameMsg_S2C_Idol_ExchangeItemRes);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_ChampionInfoRes)
            {
                // Champion info and worship are the final typed branches; anything not matched by
                // now falls through to the warning.
                if(onIdolChampionInfoHandle != null) onIdolChampionInfoHandle(msg as GameMsg_S2C_Idol_ChampionInfoRes);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Idol_WorshipRes)
            {
                if(onIdolWorshipResHandle != null) onIdolWorshipResHandle(msg as GameMsg_S2C_Idol_WorshipRes);
            }
            else
            {
                // Only types that have no branch reach this point; types that do have a branch but
                // whose callback is null never log. The type name is printed with ToString, giving
                // the enum member name, or the number if the value has no named member.
                CSingleton<CTrace>.Singleton.warn("IdolMsgProgresser ingore msg, msg type = {0}", msg.Type.ToString());
            }
        }


        /// <summary>
        /// Classifies a message type by its bit pattern alone, not by whether DispatchMsg has a
        /// branch for it, so a type can pass here and still end at the warning in DispatchMsg.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The explicit cast keeps only the low 16 bits if the enum's value were wider; in the
            // default unchecked context it does not throw.
            UInt16 value = (UInt16)msgType;
            // The mask isolates the bits that name the message's system, and equality with
            // MSG_TYPE_IDOL claims the type for this processor; bits outside the mask do not
            // affect the result, so every type in the idol range is claimed.
            return (value & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_IDOL;
        }
    }
}
