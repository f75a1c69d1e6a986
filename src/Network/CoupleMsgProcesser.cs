/*
 * Routes decoded marriage-system server messages to callback fields that subscribers assign.
 * RegMsgConstruct registers each server message type's CreateMsg factory with the singleton
 * client's message map. ContainsMsgProcesser claims a type when its system bits match the marriage
 * system value. DispatchMsg matches the type against its branches and invokes the delegate for
 * that type if one is set. ClearAllRegMsg resets every callback to null, and a type with no branch
 * is logged as a warning.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class CoupleMsgProcesser : IMsgProcesser
    {
        #region 消息回调事件
        /// <summary>
        /// Each callback is an Action delegate that can be assigned or combined with +=;
        /// DispatchMsg calls it only when it is not null.
        /// </summary>
        public System.Action<GameMSG_S2C_RequestSingleListResult> OnRequestSingleListReturn;
        public System.Action<GameMSG_S2C_SendCoupleRequestSuc> OnSendCoupleRequestSuccess;
        public System.Action<GameMsg_S2C_SendCoupleRequestFail> OnSendCoupleRequestFail;
        public System.Action<GameMsg_S2C_ReceiveCoupleRequest> OnReceiveCoupleRequest;
        public System.Action<GameMSG_S2C_LoveLetterReply> OnLoveLetterReply;
        /// <summary>
        /// Invoked for the same love-letter reply as OnLoveLetterReply, right after it, so two
        /// separate listeners can handle one message.
        /// </summary>
        public System.Action<GameMSG_S2C_LoveLetterReply> OnProcessLoveLetterResult; //客户端处理消息用
        public System.Action<GameMsg_S2C_CoupleSeparateRequestSuc> OnCoupleSeparateRequestSuccess;
        public System.Action<GameMsg_S2C_CoupleSeparateRequestFail> OnCoupleSeparateRequestFail;
        public System.Action<GameMsg_S2C_NotifydHasBeenSeparated> OnNotifySeparated;
        public System.Action<GameMSG_S2C_GetCoupleInfoResult> OnCoupleInfoReturn;
        public System.Action<GameMSG_S2C_UpdateCoupleIntimacy> OnUpdateIntimacy;
        public System.Action<GameMSG_S2C_UpdateCoupleName> OnUpdateCoupleName;
        public System.Action<GameMSG_S2C_NotifyChangeLoveDeclaration> OnNotifyChangeLoveDeclaration;
        public System.Action<GameMSG_S2C_PushCoupleInfo> OnPushCoupleInfo;
        public System.Action<GameMsg_S2C_SyncUsedRing> OnPushUsedRing;
        public System.Action<GameMsg_S2C_NotifyCreateWeddingRoom> OnNotifyCreateWeddingRoom;
        public System.Action<GameMsg_S2C_ApplyForDivorceRes> OnApplyForDivorcesRes;    //申请离婚返回
        public System.Action<GameMsg_S2C_NotifyDivorced> OnNotifyDivorced;            //通知离婚
        public System.Action<GameMsg_S2C_CoupleAction_Sync> OnSyncCoupleAction;        // 同步情侣行为
        public System.Action<GameMsg_S2C_CoupleAction_Remove> OnRemoveCoupleAction;        // 移除情侣行为
        public System.Action<GameMsg_S2C_CoupleAction_ChangeStateRes> OnChangeCoupleActionState;            //改变情侣行为状态回复
        public System.Action<GameMsg_S2C_CoupleDiary_CheckInRes> OnCoupleDiaryCheckInRes;     //签到返回
        public System.Action<GameMsg_S2C_CoupleDiary_PublishRes> OnCoupleDiaryPublishRes;     //发布纪念日返回
        //同步周年信息
        public System.Action<GameMsg_S2C_CoupleDiary_SynInfo> OnCoupleDiarySynInfo;
        #endregion
        /// <summary>
        /// Sets every callback to null and drops all subscribers at once. Afterwards DispatchMsg
        /// still matches types but finds no handler and invokes nothing, and it logs no warning
        /// either.
        /// </summary>
        public void ClearAllRegMsg()
        {
            OnRequestSingleListReturn = null;
            OnSendCoupleRequestSuccess = null;
            OnSendCoupleRequestFail = null;
            OnReceiveCoupleRequest = null;
            OnLoveLetterReply = null;
            OnProcessLoveLetterResult = null;
            OnCoupleSeparateRequestSuccess = null;
            OnCoupleSeparateRequestFail = null;
            OnNotifySeparated = null;
            OnCoupleInfoReturn = null;
            OnUpdateIntimacy = null;
            OnUpdateCoupleName = null;
            OnPushUsedRing = null;
            OnNotifyChangeLoveDeclaration = null;
            OnPushCoupleInfo = null;
            OnNotifyCreateWeddingRoom = null;

            OnApplyForDivorcesRes = null;
            OnNotifyDivorced = null;

            OnSyncCoupleAction = null;
            OnRemoveCoupleAction = null;
            OnChangeCoupleActionState = null;

            OnCoupleDiaryCheckInRes = null;
            OnCoupleDiaryPublishRes = null;
            OnCoupleDiarySynInfo = null;
        }
        /// <summary>
        /// Pairs each server message type with the CreateMsg of its class on the shared client's
        /// map. The love-letter reply has a single registration, even though two callbacks listen
        /// for it.
        /// </summary>
        public void RegMsgConstruct()
        {
            // Each type must be paired with its own class's factory. If the object created had
            // another class, the as-cast in DispatchMsg would give the callback null.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RequestSingleListResult, GameMSG_S2C_RequestSingleListResult.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SendCoupleRequestSuc, GameMSG_S2C_SendCoupleRequestSuc.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SendCoupleRequestFail, GameMsg_S2C_SendCoupleRequestFail.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ReceiveCoupleRequest, GameMsg_S2C_ReceiveCoupleRequest.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_LoveLetterReply, GameMSG_S2C_LoveLetterReply.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CoupleSeparateRequestSuc, GameMsg_S2C_CoupleSeparateRequestSuc.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CoupleSeparateRequestFail, GameMsg_S2C_CoupleSeparateRequestFail.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyHasBeenSeparated, GameMsg_S2C_NotifydHasBeenSeparated.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetCoupleInfoResult, GameMSG_S2C_GetCoupleInfoResult.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateCoupleIntimacy, GameMSG_S2C_UpdateCoupleIntimacy.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateCoupleName, GameMSG_S2C_UpdateCoupleName.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyChangeLoveDeclaration, GameMSG_S2C_NotifyChangeLoveDeclaration.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_PushCoupleInfo, GameMSG_S2C_PushCoupleInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncUsedRing, GameMsg_S2C_SyncUsedRing.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyCreateWeddingRoom, GameMsg_S2C_NotifyCreateWeddingRoom.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ApplyForDivorceRes, GameMsg_S2C_ApplyForDivorceRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyDivorced, GameMsg_S2C_NotifyDivorced.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.GameMsg_S2C_CoupleAction_Sync, GameMsg_S2C_CoupleAction_Sync.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.GameMsg_S2C_CoupleAction_Remove, GameMsg_S2C_CoupleAction_Remove.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.GameMsg_S2C_CoupleAction_ChangeStateRes, GameMsg_S2C_CoupleAction_ChangeStateRes.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CoupleDiary_CheckInRes, GameMsg_S2C_CoupleDiary_CheckInRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CoupleDiary_PublishRes, GameMsg_S2C_CoupleDiary_PublishRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CoupleDiary_SynInfo, GameMsg_S2C_CoupleDiary_SynInfo.CreateMsg);
        }
        /// <summary>
        /// Claims a message when the bits selected by MSG_SYSTEM_MASK equal the marriage system
        /// value. Every type in that system matches, whether or not DispatchMsg has a branch for
        /// it.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The enum is narrowed to 16 bits before masking.
            ushort msgValue = (ushort)msgType;
            return (msgValue & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_MARRIAGE;
        }
        /// <summary>
        /// Tests the type against each handled value in turn and calls the matching delegate with
        /// the message cast by as. A null callback is skipped silently, and a type with no branch
        /// is logged rather than thrown.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_RequestSingleListResult)
            {
                if (null != OnRequestSingleListReturn)
                    OnRequestSingleListReturn(msg as GameMSG_S2C_RequestSingleListResult);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SendCoupleRequestSuc)
            {
                if (null != OnSendCoupleRequestSuccess)
                    OnSendCoupleRequestSuccess(msg as GameMSG_S2C_SendCoupleRequestSuc);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SendCoupleRequestFail)
            {
                if (null != OnSendCoupleRequestFail)
                    OnSendCoupleRequestFail(msg as GameMsg_S2C_SendCoupleRequestFail);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_ReceiveCoupleRequest)
            {
                if (null != OnReceiveCoupleRequest)
                    OnReceiveCoupleRequest(msg as GameMsg_S2C_ReceiveCoupleRequest);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_LoveLetterReply)
            {
                // Both love-letter callbacks fire, OnLoveLetterReply first. Each is checked for
                // null separately, so either one may be unset.
                if (null != OnLoveLetterReply)
                    OnLoveLetterReply(msg as GameMSG_S2C_LoveLetterReply);
                if (null != OnProcessLoveLetterResult)
                    OnProcessLoveLetterResult(msg as GameMSG_S2C_LoveLetterReply);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CoupleSeparateRequestSuc)
            {
                if (null != OnCoupleSeparateRequestSuccess)
                    OnCoupleSeparateRequestSuccess(msg as GameMsg_S2C_CoupleSeparateRequestSuc);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CoupleSeparateRequestFail)
            {
                if (null != OnCoupleSeparateRequestFail)
                    OnCoupleSeparateRequestFail(msg as GameMsg_S2C_CoupleSeparateRequestFail);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_NotifyHasBeenSeparated)
            {
                if (null != OnNotifySeparated)
                    OnNotifySeparated(msg as GameMsg_S2C_NotifydHasBeenSeparated);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetCoupleInfoResult)
            {
                if (null != OnCoupleInfoReturn)
                    OnCoupleInfoReturn(msg as GameMSG_S2C_GetCoupleInfoResult);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateCoupleIntimacy)
            {
                if (null != OnUpdateIntimacy)
                    OnUpdateIntimacy(msg as GameMSG_S2C_UpdateCoupleIntimacy);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateCoupleName)
            {
                if (null != OnUpdateCoupleName)
                    OnUpdateCoupleName(msg as GameMSG_S2C_UpdateCoupleName);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_NotifyChangeLoveDeclaration)
            {
                if (null != OnNotifyChangeLoveDeclaration)
                    OnNotifyChangeLoveDeclaration(msg as GameMSG_S2C_NotifyChangeLoveDeclaration);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_PushCoupleInfo)
            {
                if (null != OnPushCoupleInfo)
                    OnPushCoupleInfo(msg as GameMSG_S2C_PushCoupleInfo);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SyncUsedRing)
            {
                if (null != OnPushUsedRing)
                    OnPushUsedRing(msg as GameMsg_S2C_SyncUsedRing);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_NotifyCreateWeddingRoom)
            {
                if (null != OnNotifyCreateWeddingRoom)
                    OnNotifyCreateWeddingRoom(msg as GameMsg_S2C_NotifyCreateWeddingRoom);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_ApplyForDivorceRes)
            {
                if (null != OnApplyForDivorcesRes)
                    OnApplyForDivorcesRes(msg as GameMsg_S2C_ApplyForDivorceRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_NotifyDivorced)
            {
                if (null != OnNotifyDivorced)
                    OnNotifyDivorced(msg as GameMsg_S2C_NotifyDivorced);
            }
            else if (msg.Type == GameMsgType.GameMsg_S2C_CoupleAction_Sync)
            {
                if (null != OnSyncCoupleAction)
                    OnSyncCoupleAction(msg as GameMsg_S2C_CoupleAction_Sync);
            }
            else if (msg.Type == GameMsgType.GameMsg_S2C_CoupleAction_Remove)
            {
                if (null != OnRemoveCoupleAction)
                    OnRemoveCoupleAction(msg as GameMsg_S2C_CoupleAction_Remove);
            }
            else if (msg.Type == GameMsgType.GameMsg_S2C_CoupleAction_ChangeStateRes)
            {
                if (null != OnChangeCoupleActionState)
                    OnChangeCoupleActionState(msg as GameMsg_S2C_CoupleAction_ChangeStateRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CoupleDiary_CheckInRes)
            {
                if (null != OnCoupleDiaryCheckInRes)
                    OnCoupleDiaryCheckInRes(msg as GameMsg_S2C_CoupleDiary_CheckInRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CoupleDiary_PublishRes)
            {
                if (null != OnCoupleDiaryPublishRes)
                    OnCoupleDiaryPublishRes(msg as GameMsg_S2C_CoupleDiary_PublishRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CoupleDiary_SynInfo)
            {
                if (null != OnCoupleDiarySynInfo)
                    OnCoupleDiarySynInfo(msg as GameMsg_S2C_CoupleDiary_SynInfo);
            }
            else
                CSingleton<CTrace>.Singleton.warn("CoupleMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
