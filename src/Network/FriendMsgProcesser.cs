/*
 * Routes friend-system messages from the server to handlers that the game code sets.
 * RegMsgConstruct records, for each server-to-client friend type, the CreateMsg factory that the
 * singleton CGameClient's msgMap uses to build an empty message of the matching class.
 * ContainsMsgProcesser claims a message by its masked type bits. DispatchMsg then matches msg.Type
 * against each known type, casts to the registered class and calls the matching public delegate
 * field. A type whose handler field is null is dropped without a trace, while a claimed type with
 * no branch is logged as a warning.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    /// <summary>
    /// The handlers are public delegate fields, not events, so any code can assign with =
    /// (replacing all earlier subscribers) or chain with +=, and can also clear or invoke them
    /// directly.
    /// </summary>
    public class FriendMsgProcesser : IMsgProcesser
    {
        #region Command1 handle

        
        /// 推送好友列表
        public CClientCore.PushMsgFriendListHandle onPushMsgFriendList;
        
        /// 申请好友列表
        public CClientCore.PushMsgFriendApplyListHandle onPushMsgFriendApplyList;
        
        /// 推送好友申请
        public CClientCore.PushMsgFriendApplyHandle onPushMsgFriendApply;
        
        /// 申请好友回应
        public CClientCore.MsgCallbackFriendApplyResHandle onFriendApplyResCallback;

        /// 批量申请返回
        public CClientCore.MsgCallbackBatchFriendApplication onMsgCallbackBatchFriendApplicationCallback;
        
        /// 接受好友审批成功回应
        public CClientCore.MsgCallbackFriendAcceptApplySucHandle onFriendAcceptApplySucCallback;
        
        /// 接受好友审批失败回应
        public CClientCore.MsgCallbackFriendAcceptApplyFailHandle onFriendAcceptApplyFailCallback;
        
        /// 被通过好友审批通知
        public CClientCore.PushMsgFriendHasBeenAcceptedHandle onPushMsgFriendHasBeenAccepted;

        /// 拒绝好友审批回应
        public CClientCore.MsgCallbackFriendRefuseApplyResHandle onFriendRefuseApplyResCallback;

        /// 删除好友回应
        public CClientCore.MsgCallbackFriendRemoveResHandle onFriendRemoveResCallback;

        /// 被删除好友通知
        public CClientCore.PushMsgFriendHasBeenRemoveHandle onPushMsgFriendHasBeenRemove;

        /// 通知好友申请被拒绝
        public CClientCore.NotifyBeFriendRefuseApplicationHandle onPushMsgBeFriendRefuseApply;

        /// 查找玩家成功返回
        public CClientCore.MsgCallbackFriendFindPlayerSucHandle onFriendFindPlayerSucCallback;

        /// 获取最近舞友成功
        public CClientCore.MsgCallbackFriendGetRecentlyDanceSucHandel onFriendGetRecentlyDanceSucCallback;

        /// 获取最近舞友失败
        public CClientCore.MsgCallbackFriendGetRecentlyDanceFailHandel onFriendGetRecentlyDanceFailCallback;

        /// 推送好友信息更新
        public CClientCore.PushMsgFriendUpdateInfoHandel onPushMsgFriendUpdateInfo;

        /// 获取推荐好友回调
        public CClientCore.MsgCallBackFriendGetRecommendResHandel onFriendGetRecommendResCallback;

        /// 喜欢不喜欢回调
        public CClientCore.MsgCallBackFriendMakeLikeOrDislikeResHandel onFriendMakeLikeOrDislikeResCallback;

        /// 推送配对成功消息
        public CClientCore.PushMsgFriendNotityHasMakePairHandel onPushMsgFriendNotityHasMakePair;

        #endregion

        #region IMsgProcesser implementation

        /// 注册协议过程
        public void RegMsgConstruct()
	    {
	        // 好友列表
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_FriendList, new MsgMap.MsgConstruct(GameMsg_S2C_FriendList.CreateMsg));

            // 好友申请列表
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_FriendApplicationList, new MsgMap.MsgConstruct(GameMsg_S2C_FriendApplicationList.CreateMsg));

            // 推送好友申请
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_FriendApplicationForward, new MsgMap.MsgConstruct(GameMsg_S2C_FriendApplicationForward.CreateMsg));

            // 添加好友回应
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_FriendApplication, new MsgMap.MsgConstruct(GameMsg_S2C_FriendApplicationRes.CreateMsg));

            // 同意审批成功
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_AcceptApplicationSuc, new MsgMap.MsgConstruct(GameMsg_S2C_AcceptApplicationSuc.CreateMsg));

            // 同意审批失败
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_AcceptApplicationFail, new MsgMap.MsgConstruct(GameMsg_S2C_AcceptApplicationFail.CreateMsg));

            // 被添加通知
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotityHasBeenAccepted, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyHasBeenAccepted.CreateMsg));

            // 拒绝审批回应
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RefuseApplication, new MsgMap.MsgConstruct(GameMsg_S2C_RefuseApplicaion.CreateMsg));

            // 通知好友添加被拒绝
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_BeRefuseApplication, new MsgMap.MsgConstruct(GameMSG_S2C_BeRefuseApplication.CreateMsg));

            // 删除好友
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RemoveFriend, new MsgMap.MsgConstruct(GameMsg_S2C_RemoveFriend.CreateMsg));

            // 被删除好友
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_HasBeenRemovedFriend, new MsgMap.MsgConstruct(GameMsg_S2C_HasBeenRemovedFriend.CreateMsg));

            // 查找玩家成功返回
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_FindPlayerRes, new MsgMap.MsgConstruct(GameMsg_S2C_FindPlayerRes.CreateMsg));

            // 获取最近舞友成功
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetRecentlyDanceMateSuc, new MsgMap.MsgConstruct(GameMsg_S2C_GetRecentlyDanceMateSuc.CreateMsg));

            // 获取最近舞友失败
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetRecentlyDanceMateFail, new MsgMap.MsgConstruct(GameMsg_S2C_GetRecentlyDanceMateFail.CreateMsg));

            ///好友信息更新
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateFriendInfo, new MsgMap.MsgConstruct(GameMsg_S2C_UpdateFriendInfo.CreateMsg));

            ///推荐好友回调
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetRecommendFriendsResult, new MsgMap.MsgConstruct(GameMsg_S2C_GetRecommendFriendsResult.CreateMsg));

            ///喜欢不喜欢回调
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_MakeLikeOrDislike, new MsgMap.MsgConstruct(GameMsg_S2C_MakeLikeOrDislike.CreateMsg));

            ///推送配对成功消息
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotityHasMakePair, new MsgMap.MsgConstruct(GameMsg_S2C_NotityHasMakePair.CreateMsg));
            //申请处理返回
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_BatchFriendApplication, new MsgMap.MsgConstruct(GameMsg_S2C_BatchFriendApplication.CreateMsg));
        }

        /// <summary>
        /// Claims messages by system range, not by an exact list. Any type whose masked bits equal
        /// MSG_TYPE_FRIEND returns true, including types that RegMsgConstruct never registers and
        /// DispatchMsg has no branch for; those end up in the warning branch.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // Narrowing to UInt16 keeps only the low 16 bits of the enum value, so the mask test
            // works at that width.
            UInt16 type = (UInt16)msgType;
            // Only bits set in MSG_SYSTEM_MASK take part in the comparison. Bits outside the mask
            // are ignored, so every type sharing the same masked value is treated alike.
            if ((type & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_FRIEND)
                return true;
            return false;
        }

        /// <summary>
        /// Tests msg.Type against each friend type in turn, and at most one branch runs per
        /// message. The casts use as, so if the class registered for a type differed from the one
        /// named in its branch, the handler would receive null instead of an exception being
        /// thrown. RegMsgConstruct and these branches therefore have to name the same class for
        /// each type.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            // 好友列表
            if (msg.Type == GameMsgType.MSG_S2C_FriendList)
            {
                // A null handler is skipped without logging, so a message that arrives before the
                // game code assigns onPushMsgFriendList is lost, not queued.
                GameMsg_S2C_FriendList OMsg = msg as GameMsg_S2C_FriendList;
                if (onPushMsgFriendList != null)
                    onPushMsgFriendList(OMsg);
            }
            // 好友申请列表
            else if (msg.Type == GameMsgType.MSG_S2C_FriendApplicationList)
            {
                GameMsg_S2C_FriendApplicationList OMsg = msg as GameMsg_S2C_FriendApplicationList;
                if (onPushMsgFriendApplyList != null)
                    onPushMsgFriendApplyList(OMsg);
            }
            // 推送好友申请
            else if (msg.Type == GameMsgType.MSG_S2C_FriendApplicationForward)
            {
                GameMsg_S2C_FriendApplicationForward OMsg = msg as GameMsg_S2C_FriendApplicationForward;
                if (onPushMsgFriendApply != null)
                    onPushMsgFriendApply(OMsg);
            }
            // 添加好友回应
            else if (msg.Type == GameMsgType.MSG_S2C_FriendApplication)
            {
                // The constant MSG_S2C_FriendApplication maps to the class
                // GameMsg_S2C_FriendApplicationRes, the same pairing RegMsgConstruct registers;
                // the constant's name alone doesn't show this.
                GameMsg_S2C_FriendApplicationRes OMsg = msg as GameMsg_S2C_FriendApplicationRes;
                if (onFriendApplyResCallback != null)
                    onFriendApplyResCallback(OMsg);
            }
            // 接受好友申请回应成功
            else if (msg.Type == GameMsgType.MSG_S2C_AcceptApplicationSuc)
            {
                // Accepting an application reports success and failure as two separate types with
                // separate classes and handlers. A caller that wants both outcomes has to set both
                // onFriendAcceptApplySucCallback and onFriendAcceptApplyFailCallback.
                GameMsg_S2C_AcceptApplicationSuc OMsg = msg as GameMsg_S2C_AcceptApplicationSuc;
                if (onFriendAcceptApplySucCallback != null)
                    onFriendAcceptApplySucCallback(OMsg);
            }
            // 接受好友申请回应失败
            else if (msg.Type == GameMsgType.MSG_S2C_AcceptApplicationFail)
            {
                GameMsg_S2C_AcceptApplicationFail OMsg = msg as GameMsg_S2C_AcceptApplicationFail;
                if (onFriendAcceptApplyFailCallback != null)
                    onFriendAcceptApplyFailCallback(OMsg);
            }
            // 被通过好友申请的通知
            else if (msg.Type == GameMsgType.MSG_S2C_NotityHasBeenAccepted)
            {
                // The constant is spelled NotityHasBeenAccepted while the class is
                // GameMsg_S2C_NotifyHasBeenAccepted; both names are used exactly as declared, and
                // the pairing matches the registration.
                GameMsg_S2C_NotifyHasBeenAccepted OMsg = msg as GameMsg_S2C_NotifyHasBeenAccepted;
                if (onPushMsgFriendHasBeenAccepted != null)
                    onPushMsgFriendHasBeenAccepted(OMsg);
            }
            // 拒绝审批回应
            else if (msg.Type == GameMsgType.MSG_S2C_RefuseApplication)
            {
                // Reply to this client's own refusal, handled by onFriendRefuseApplyResCallback.
                // It is separate from the MSG_S2C_BeRefuseApplication push below, which uses a
                // different handler field.
                GameMsg_S2C_RefuseApplicaion OMsg = msg as GameMsg_S2C_RefuseApplicaion;
                if (onFriendRefuseApplyResCallback != null)
                    onFriendRefuseApplyResCallback(OMsg);
            }
            // 通知申请者，被拒绝了
            else if (msg.Type == GameMsgType.MSG_S2C_BeRefuseApplication)
            {
                // The class prefix GameMSG_ differs in case from the other message classes; it is
                // the same name that RegMsgConstruct registers for this type.
                GameMSG_S2C_BeRefuseApplication OMsg = msg as GameMSG_S2C_BeRefuseApplication;
                if (onPushMsgBeFriendRefuseApply != null)
                    onPushMsgBeFriendRefuseApply(OMsg);
            }
            // 删除好友回应
            else if (msg.Type == GameMsgType.MSG_S2C_RemoveFriend)
            {
                GameMsg_S2C_RemoveFriend OMsg = msg as GameMsg_S2C_RemoveFriend;
                if (onFriendRemoveResCallback != null)
                    onFriendRemoveResCallback(OMsg);
            }
            // 被删除好友
            else if (msg.Type == GameMsgType.MSG_S2C_HasBeenRemovedFriend)
            {
                GameMsg_S2C_HasBeenRemovedFriend OMsg = msg as GameMsg_S2C_HasBeenRemovedFriend;
                if (onPushMsgFriendHasBeenRemove != null)
                    onPushMsgFriendHasBeenRemove(OMsg);
            }
            // 查找玩家成功回应
            else if (msg.Type == GameMsgType.MSG_S2C_FindPlayerRes)
            {
                // Only a success handler exists for player lookup in this class, so
                // onFriendFindPlayerSucCallback is the only code run for this type.
                GameMsg_S2C_FindPlayerRes OMsg = msg as GameMsg_S2C_FindPlayerRes;
                if (onFriendFindPlayerSucCallback != null)
                    onFriendFindPlayerSucCallback(OMsg);
            }
            // 获取最近舞友成功
            else if (msg.Type == GameMsgType.MSG_S2C_GetRecentlyDanceMateSuc)
            {
                // Recent dance mates, like accepting an application, split success and failure
                // into two types; this branch and the next one each need their own handler set.
                GameMsg_S2C_GetRecentlyDanceMateSuc OMsg = msg as GameMsg_S2C_GetRecentlyDanceMateSuc;
                if (onFriendGetRecentlyDanceSucCallback != null)
                    onFriendGetRecentlyDanceSucCallback(OMsg);
            }
            // 获取最近舞友失败
            else if (msg.Type == GameMsgType.MSG_S2C_GetRecentlyDanceMateFail)
            {
                GameMsg_S2C_GetRecentlyDanceMateFail OMsg = msg as GameMsg_S2C_GetRecentlyDanceMateFail;
                if (onFriendGetRecentlyDanceFailCallback != null)
                    onFriendGetRecentlyDanceFailCallback(OMsg);
            }
            // 推送好友信息
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateFriendInfo)
            {
                // Pushes updated data for one friend through onPushMsgFriendUpdateInfo, with the
                // message passed on exactly as decoded.
                GameMsg_S2C_UpdateFriendInfo OMsg = msg as GameMsg_S2C_UpdateFriendInfo;
                if (onPushMsgFriendUpdateInfo != null)
                    onPushMsgFriendUpdateInfo(OMsg);
            }
            // 获取推荐好友回调
            else if (msg.Type == GameMsgType.MSG_S2C_GetRecommendFriendsResult)
            {
                GameMsg_S2C_GetRecommendFriendsResult OMsg = msg as GameMsg_S2C_GetRecommendFriendsResult;
                if (onFriendGetRecommendResCallback != null)
                    onFriendGetRecommendResCallback(OMsg);
            }
            // 喜欢不喜欢回调
            else if (msg.Type == GameMsgType.MSG_S2C_MakeLikeOrDislike)
            {
                // Reply to a like or dislike action, passed to
                // onFriendMakeLikeOrDislikeResCallback as decoded.
                GameMsg_S2C_MakeLikeOrDislike OMsg = msg as GameMsg_S2C_MakeLikeOrDislike;
                if (onFriendMakeLikeOrDislikeResCallback != null)
                    onFriendMakeLikeOrDislikeResCallback(OMsg);
            }
            // 推送配对成功的消息
            else if (msg.Type == GameMsgType.MSG_S2C_NotityHasMakePair)
            {
                GameMsg_S2C_NotityHasMakePair OMsg = msg as GameMsg_S2C_NotityHasMakePair;
                if (onPushMsgFriendNotityHasMakePair != null)
                    onPushMsgFriendNotityHasMakePair(OMsg);
            }
            //批量申请处理回调
            else if (msg.Type == GameMsgType.MSG_S2C_BatchFriendApplication)
            {
                // Registered last in RegMsgConstruct and tested last here. Branch order matters
                // only if two constants share a value, in which case the earlier branch wins and
                // this one is never reached.
                GameMsg_S2C_BatchFriendApplication OMsg = msg as GameMsg_S2C_BatchFriendApplication;
                if (onMsgCallbackBatchFriendApplicationCallback != null)
                    onMsgCallbackBatchFriendApplicationCallback(OMsg);
            }
            else 
                // 忽略消息
                CSingleton<CTrace>.Singleton.warn("FriendMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
        #endregion
    }
}
