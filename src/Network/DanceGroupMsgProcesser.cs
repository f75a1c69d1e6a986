/*
 * Routes server-to-client dance group messages to whatever handlers other code has attached.
 * RegMsgConstruct registers a CreateMsg factory for each dance group message type in the message
 * map of the CGameClient singleton. ContainsMsgProcesser claims a message type by testing its
 * system bits. DispatchMsg matches a built message's type against a fixed chain of cases, casts it
 * to its concrete class and passes it to the matching public delegate field. The delegate fields
 * are the only state; each is null until outside code assigns it, and a message whose field is
 * still null is dropped with no warning.
 */
using System;
using UnityGMClient.Network.Utility;


namespace UnityGMClient.Network
{
    /// <summary>
    /// The dispatch chain casts to the same concrete message classes whose factories
    /// RegMsgConstruct registers, and it pairs each class with one delegate field. When a message
    /// type is added or removed, the registration, the field and the dispatch branch must all
    /// change together, or the new type is never built, never delivered, or ends in the ignore
    /// warning.
    /// </summary>
    public class DanceGroupMsgProcesser : IMsgProcesser
    {
        

        /// <summary>
        /// One public delegate field per incoming message type, each invoked with the concrete
        /// message object. Because these are plain fields rather than events, assigning with =
        /// replaces any handler already set, while += chains handlers so all of them run in order.
        /// Fields named push… receive the Sync and Notify messages; the rest receive the …Res
        /// replies, though a few names break the pattern.
        /// </summary>
        public CClientCore.PushDanceGroup_SyncInfo	pushDanceGroup_SyncInfo;
        public CClientCore.PushMsgDanceGroup_SyncFacility	pushMsgDanceGroup_SyncFacility;
        /// <summary>
        /// Receives GetListRes; the field name carries the DanceGroup_ prefix, unlike most of the
        /// reply handlers below.
        /// </summary>
        public CClientCore.DanceGroup_GetListRes	danceGroup_GetListRes;
        public CClientCore.DanceGroup_GetSelfApplyListRes	getSelfApplyListRes;
        public CClientCore.DanceGroup_SearchGroupRes	searchGroupRes;
        public CClientCore.DanceGroup_ApplyRes	applyRes;
        public CClientCore.DanceGroup_CancelApplyRes	cancelApplyRes;
        /// <summary>
        /// Despite the doubled suffix in its name, this field receives CreateRes, as the matching
        /// dispatch branch shows.
        /// </summary>
        public CClientCore.DanceGroup_CreateResRes	createResRes;
        public CClientCore.DanceGroup_RenameRes	renameRes;
        /// <summary>
        /// Receives the NotifyRename message, not RenameRes; the reply goes to renameRes above.
        /// </summary>
        public CClientCore.PushMsgDanceGroupRename	pushMsgDanceGroupRename;
        public CClientCore.DanceGroup_UpdateAnnouncementRes	updateAnnouncementRes;
        public CClientCore.PushMsgDanceGroupUpdateAnnouncement	pushMsgDanceGroupUpdateAnnouncement;
        public CClientCore.DanceGroup_AddTitleRes	addTitleRes;
        public CClientCore.DanceGroup_UpdateTitleRes	updateTitleRes;
        public CClientCore.PushMsgDanceGroupUpdateTitle	pushMsgDanceGroupUpdateTitle;
        /// <summary>
        /// Named without a Res suffix, but it receives RemoveTitleRes; the NotifyRemoveTitle
        /// message goes to the push field that follows.
        /// </summary>
        public CClientCore.DanceGroup_RemoveTitleRes	removeTitle;
        public CClientCore.PushMsgDanceGroupRemoveTitle	pushMsgDanceGroupRemoveTitle;
        public CClientCore.DanceGroup_ChangeLeaderRes	changeLeaderRes;
        public CClientCore.PushMsgDanceGroupChangeLeader	pushMsgDanceGroupChangeLeader;
        public CClientCore.DanceGroup_DismissRes	dismissRes;
        public CClientCore.PushMsgDanceGroupDismiss	pushMsgDanceGroupDismiss;
        public CClientCore.DanceGroup_SendMailRes	sendMailRes;
        public CClientCore.DanceGroup_AssignTitleRes	assignTitleRes;
        public CClientCore.PushMsgDanceGroupAssignTitle	pushMsgDanceGroupAssignTitle;
        public CClientCore.DanceGroup_KickMemberRes	kickMemberRes;
        /// <summary>
        /// The spelling in this name stands as used in the dispatch branch; the field receives
        /// NotifyMemberOut.
        /// </summary>
        public CClientCore.PushMsgDanceGroupemberOut	pushMsgDanceGroupemberOut;
        public CClientCore.PushMsgDanceGroupResetContribute	pushMsgDanceGroupResetContribute;
        /// <summary>
        /// Receives GetApplyListRes, even though the name has no Res suffix.
        /// </summary>
        public CClientCore.DanceGroup_GetApplyListRes	getApplyList;
        public CClientCore.DanceGroup_ReplyApplyRes	replyApplyRes;
        public CClientCore.DanceGroup_BatchReplyApplyRes	batchReplyApplyRes;
        /// <summary>
        /// Receives NotifyApplyInvalid; renaming this field means changing the dispatch branch that
        /// invokes it as well.
        /// </summary>
        public CClientCore.PushMsgDanceGroupeApplyApplyInvalid	pushMsgDanceGroupeApplyApplyInvalid;
        /// <summary>
        /// Receives the UpdateMemberInfo message, whose type name has no Notify prefix even though
        /// it is handled by a push field.
        /// </summary>
        public CClientCore.PushMsgDanceGroupeUpdateMemberInfo	pushMsgDanceGroupeUpdateMemberInfo;
        public CClientCore.PushMsgDanceGroupeMemberIn	pushMsgDanceGroupeMemberIn;
        public CClientCore.DanceGroup_GetApplySettingRes	getApplySettingRes;
        public CClientCore.DanceGroup_UpdateApplySettingRes	updateApplySettingRes;
        public CClientCore.DanceGroup_GetRecordListRes	getRecordListRes;
        /// <summary>
        /// The signRes, drawLotsRes and updateFacilityRes fields use delegate types written without
        /// the underscore after DanceGroup, unlike the other reply handlers.
        /// </summary>
        public CClientCore.DanceGroupSignRes	signRes;
        public CClientCore.DanceGroupDrawLotsRes	drawLotsRes;
        public CClientCore.DanceGroupUpdateFacilityRes	updateFacilityRes;
        public CClientCore.PushMsgDanceGroupUpdateFacility	pushMsgDanceGroupUpdateFacility;
        /// <summary>
        /// Receives QuitRes, the last type registered and the last case in the dispatch chain.
        /// </summary>
        public CClientCore.DanceGroupQuitHandle danceGroupQuitHandle;
		
        /// <summary>
        /// Makes each dance group message type constructible by pairing its type code with that
        /// class's CreateMsg factory in the shared msgMap. It has to run before messages of these
        /// types arrive, because DispatchMsg only sees objects the map has built. The method only
        /// adds entries, so what calling it twice does depends on how AddMsgConstructer treats a
        /// type code that is already present.
        /// </summary>
        public void RegMsgConstruct()
        {
            // Each call maps one GameMsgType value to a static factory method group. Sync, Notify,
            // Res and UpdateMemberInfo types all share this one map, which is reached through the
            // CGameClient singleton rather than held in a field.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_SyncInfo, GameMsg_S2C_DanceGroup_SyncInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_SyncFacility, GameMsg_S2C_DanceGroup_SyncFacility.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_GetListRes, GameMsg_S2C_DanceGroup_GetListRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_GetSelfApplyListRes, GameMsg_S2C_DanceGroup_GetSelfApplyListRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_SearchGroupRes, GameMsg_S2C_DanceGroup_SearchGroupRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_ApplyRes, GameMsg_S2C_DanceGroup_ApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_CancelApplyRes, GameMsg_S2C_DanceGroup_CancelApplyRes.CreateMsg);
            // The CreateRes factory registered here produces the object that DispatchMsg later
            // hands to createResRes.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_CreateRes, GameMsg_S2C_DanceGroup_CreateRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_RenameRes, GameMsg_S2C_DanceGroup_RenameRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyRename, GameMsg_S2C_DanceGroup_NotifyRename.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_UpdateAnnouncementRes, GameMsg_S2C_DanceGroup_UpdateAnnouncementRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateAnnouncement, GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_AddTitleRes, GameMsg_S2C_DanceGroup_AddTitleRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_UpdateTitleRes, GameMsg_S2C_DanceGroup_UpdateTitleRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateTitle, GameMsg_S2C_DanceGroup_NotifyUpdateTitle.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_RemoveTitleRes, GameMsg_S2C_DanceGroup_RemoveTitleRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyRemoveTitle, GameMsg_S2C_DanceGroup_NotifyRemoveTitle.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_ChangeLeaderRes, GameMsg_S2C_DanceGroup_ChangeLeaderRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyChangeLeader, GameMsg_S2C_DanceGroup_NotifyChangeLeader.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_DismissRes, GameMsg_S2C_DanceGroup_DismissRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyDismiss, GameMsg_S2C_DanceGroup_NotifyDismiss.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_SendMailRes, GameMsg_S2C_DanceGroup_SendMailRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_AssignTitleRes, GameMsg_S2C_DanceGroup_AssignTitleRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyAssignTitle, GameMsg_S2C_DanceGroup_NotifyAssignTitle.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_KickMemberRes, GameMsg_S2C_DanceGroup_KickMemberRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberOut, GameMsg_S2C_DanceGroup_NotifyMemberOut.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyResetContribute, GameMsg_S2C_DanceGroup_NotifyResetContribute.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_GetApplyListRes, GameMsg_S2C_DanceGroup_GetApplyListRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_ReplyApplyRes, GameMsg_S2C_DanceGroup_ReplyApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_BatchReplyApplyRes, GameMsg_S2C_DanceGroup_BatchReplyApplyRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyApplyInvalid, GameMsg_S2C_DanceGroup_NotifyApplyInvalid.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_UpdateMemberInfo, GameMsg_S2C_DanceGroup_UpdateMemberInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberIn, GameMsg_S2C_DanceGroup_NotifyMemberIn.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_GetApplySettingRes, GameMsg_S2C_DanceGroup_GetApplySettingRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_UpdateApplySettingRes, GameMsg_S2C_DanceGroup_UpdateApplySettingRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_GetRecordListRes, GameMsg_S2C_DanceGroup_GetRecordListRes.CreateMsg);
            // The SignRes and DrawLotsRes registrations come in a different order from their
            // dispatch branches; this is harmless because each type code is matched on its own.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_SignRes, GameMsg_S2C_DanceGroup_SignRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_DrawLotsRes, GameMsg_S2C_DanceGroup_DrawLotsRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_UpdateFacilityRes, GameMsg_S2C_DanceGroup_UpdateFacilityRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateFacility, GameMsg_S2C_DanceGroup_NotifyUpdateFacility.CreateMsg);
            // QuitRes is registered here and delivered to danceGroupQuitHandle; a factory missing
            // from this list would leave its dispatch branch unreachable.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DanceGroup_QuitRes, GameMsg_S2C_DanceGroup_QuitRes.CreateMsg);
        }

        /// <summary>
        /// Claims every message type whose system bits equal the dance group system value, not only
        /// the types registered above. A code inside that range with no branch in DispatchMsg is
        /// still accepted here, and then ends in the warning branch there.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The test runs on the 16-bit value of the type code, so it only sees whatever fits in
            // a ushort.
            ushort typeIndex = (ushort)msgType;
            
            // Masking with MSG_SYSTEM_MASK keeps only the bits that identify the message system
            // and drops the per-message part. Any two types that differ only outside the mask give
            // the same answer.
            if((typeIndex & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_DANCEGROUP)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delivers one built message to its handler through a linear if/else chain over msg.Type.
        /// At most one branch runs per message. The handler is called synchronously on the caller's
        /// thread, so an exception it throws propagates out of this method. A matched type whose
        /// delegate is null returns silently; only types with no branch at all are logged. Passing
        /// a null msg fails when msg.Type is read.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
             	 
            // Cases are compared in sequence, so types near the end of the chain take more
            // comparisons; branch order does not affect which handler runs, because the type
            // values are distinct.
            if (GameMsgType.MSG_S2C_DanceGroup_SyncInfo == msg.Type)
            {
                // The as cast gives null instead of throwing when the object is not of this class.
                // The handler would then receive null if the map built some other class for this
                // type code, so the factory list and these casts must name the same classes.
                GameMsg_S2C_DanceGroup_SyncInfo newMsg = msg as GameMsg_S2C_DanceGroup_SyncInfo;
                // The null check skips delivery when no handler is attached. That keeps an
                // unsubscribed message from throwing a NullReferenceException, and it is also why
                // such messages vanish without a log line.
                if (null != pushDanceGroup_SyncInfo)
				 	pushDanceGroup_SyncInfo(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_SyncFacility == msg.Type)
            {
                GameMsg_S2C_DanceGroup_SyncFacility newMsg = msg as GameMsg_S2C_DanceGroup_SyncFacility;
                if (null != pushMsgDanceGroup_SyncFacility)
				 	pushMsgDanceGroup_SyncFacility(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_GetListRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_GetListRes newMsg = msg as GameMsg_S2C_DanceGroup_GetListRes;
                if (null != danceGroup_GetListRes)
				 	danceGroup_GetListRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_GetSelfApplyListRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_GetSelfApplyListRes newMsg = msg as GameMsg_S2C_DanceGroup_GetSelfApplyListRes;
                if (null != getSelfApplyListRes)
				 	getSelfApplyListRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_SearchGroupRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_SearchGroupRes newMsg = msg as GameMsg_S2C_DanceGroup_SearchGroupRes;
                if (null != searchGroupRes)
				 	searchGroupRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_ApplyRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_ApplyRes newMsg = msg as GameMsg_S2C_DanceGroup_ApplyRes;
                if (null != applyRes)
				 	applyRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_CancelApplyRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_CancelApplyRes newMsg = msg as GameMsg_S2C_DanceGroup_CancelApplyRes;
                if (null != cancelApplyRes)
				 	cancelApplyRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_CreateRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_CreateRes newMsg = msg as GameMsg_S2C_DanceGroup_CreateRes;
                if (null != createResRes)
				 	createResRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_RenameRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_RenameRes newMsg = msg as GameMsg_S2C_DanceGroup_RenameRes;
                if (null != renameRes)
				 	renameRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyRename == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyRename newMsg = msg as GameMsg_S2C_DanceGroup_NotifyRename;
                // Every Notify branch follows the same cast-check-invoke shape as the reply
                // branches; only the target field differs.
                if (null != pushMsgDanceGroupRename)
				 	pushMsgDanceGroupRename(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_UpdateAnnouncementRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_UpdateAnnouncementRes newMsg = msg as GameMsg_S2C_DanceGroup_UpdateAnnouncementRes;
                if (null != updateAnnouncementRes)
				 	updateAnnouncementRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateAnnouncement == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement newMsg = msg as GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement;
                if (null != pushMsgDanceGroupUpdateAnnouncement)
				 	pushMsgDanceGroupUpdateAnnouncement(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_AddTitleRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_AddTitleRes newMsg = msg as GameMsg_S2C_DanceGroup_AddTitleRes;
                if (null != addTitleRes)
				 	addTitleRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_UpdateTitleRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_UpdateTitleRes newMsg = msg as GameMsg_S2C_DanceGroup_UpdateTitleRes;
                if (null != updateTitleRes)
				 	updateTitleRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateTitle == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyUpdateTitle newMsg = msg as GameMsg_S2C_DanceGroup_NotifyUpdateTitle;
                if (null != pushMsgDanceGroupUpdateTitle)
				 	pushMsgDanceGroupUpdateTitle(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_RemoveTitleRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_RemoveTitleRes newMsg = msg as GameMsg_S2C_DanceGroup_RemoveTitleRes;
                // Note the pairing: RemoveTitleRes goes to the field named removeTitle, not to a
                // field ending in Res.
                if (null != removeTitle)
				 	removeTitle(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyRemoveTitle == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyRemoveTitle newMsg = msg as GameMsg_S2C_DanceGroup_NotifyRemoveTitle;
                if (null != pushMsgDanceGroupRemoveTitle)
				 	pushMsgDanceGroupRemoveTitle(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_ChangeLeaderRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_ChangeLeaderRes newMsg = msg as GameMsg_S2C_DanceGroup_ChangeLeaderRes;
                if (null != changeLeaderRes)
				 	changeLeaderRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyChangeLeader == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyChangeLeader newMsg = msg as GameMsg_S2C_DanceGroup_NotifyChangeLeader;
                if (null != pushMsgDanceGroupChangeLeader)
				 	pushMsgDanceGroupChangeLeader(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_DismissRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_DismissRes newMsg = msg as GameMsg_S2C_DanceGroup_DismissRes;
                if (null != dismissRes)
				 	dismissRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyDismiss == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyDismiss newMsg = msg as GameMsg_S2C_DanceGroup_NotifyDismiss;
                if (null != pushMsgDanceGroupDismiss)
				 	pushMsgDanceGroupDismiss(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_SendMailRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_SendMailRes newMsg = msg as GameMsg_S2C_DanceGroup_SendMailRes;
                if (null != sendMailRes)
				 	sendMailRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_AssignTitleRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_AssignTitleRes newMsg = msg as GameMsg_S2C_DanceGroup_AssignTitleRes;
                if (null != assignTitleRes)
				 	assignTitleRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyAssignTitle == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyAssignTitle newMsg = msg as GameMsg_S2C_DanceGroup_NotifyAssignTitle;
                if (null != pushMsgDanceGroupAssignTitle)
				 	pushMsgDanceGroupAssignTitle(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_KickMemberRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_KickMemberRes newMsg = msg as GameMsg_S2C_DanceGroup_KickMemberRes;
                if (null != kickMemberRes)
				 	kickMemberRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyMemberOut == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyMemberOut newMsg = msg as GameMsg_S2C_DanceGroup_NotifyMemberOut;
                // NotifyMemberOut is delivered to pushMsgDanceGroupemberOut, so a handler for
                // members leaving must be attached there.
                if (null != pushMsgDanceGroupemberOut)
				 	pushMsgDanceGroupemberOut(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyResetContribute == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyResetContribute newMsg = msg as GameMsg_S2C_DanceGroup_NotifyResetContribute;
                if (null != pushMsgDanceGroupResetContribute)
				 	pushMsgDanceGroupResetContribute(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_GetApplyListRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_GetApplyListRes newMsg = msg as GameMsg_S2C_DanceGroup_GetApplyListRes;
                if (null != getApplyList)
				 	getApplyList(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_ReplyApplyRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_ReplyApplyRes newMsg = msg as GameMsg_S2C_DanceGroup_ReplyApplyRes;
                if (null != replyApplyRes)
				 	replyApplyRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_BatchReplyApplyRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_BatchReplyApplyRes newMsg = msg as GameMsg_S2C_DanceGroup_BatchReplyApplyRes;
                if (null != batchReplyApplyRes)
				 	batchReplyApplyRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyApplyInvalid == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyApplyInvalid newMsg = msg as GameMsg_S2C_DanceGroup_NotifyApplyInvalid;
                if (null != pushMsgDanceGroupeApplyApplyInvalid)
				 	pushMsgDanceGroupeApplyApplyInvalid(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_UpdateMemberInfo == msg.Type)
            {
                GameMsg_S2C_DanceGroup_UpdateMemberInfo newMsg = msg as GameMsg_S2C_DanceGroup_UpdateMemberInfo;
                // The UpdateMemberInfo type is routed to a push handler, like the Notify messages,
                // even though its type name has no Notify prefix.
                if (null != pushMsgDanceGroupeUpdateMemberInfo)
				 	pushMsgDanceGroupeUpdateMemberInfo(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyMemberIn == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyMemberIn newMsg = msg as GameMsg_S2C_DanceGroup_NotifyMemberIn;
                if (null != pushMsgDanceGroupeMemberIn)
				 	pushMsgDanceGroupeMemberIn(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_GetApplySettingRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_GetApplySettingRes newMsg = msg as GameMsg_S2C_DanceGroup_GetApplySettingRes;
                if (null != getApplySettingRes)
				 	getApplySettingRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_UpdateApplySettingRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_UpdateApplySettingRes newMsg = msg as GameMsg_S2C_DanceGroup_UpdateApplySettingRes;
                if (null != updateApplySettingRes)
				 	updateApplySettingRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_GetRecordListRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_GetRecordListRes newMsg = msg as GameMsg_S2C_DanceGroup_GetRecordListRes;
                if (null != getRecordListRes)
				 	getRecordListRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_DrawLotsRes == msg.Type)
            {
                // DrawLotsRes is tested before SignRes here, the reverse of the registration
                // order; the two checks are independent.
                GameMsg_S2C_DanceGroup_DrawLotsRes newMsg = msg as GameMsg_S2C_DanceGroup_DrawLotsRes;
                if (null != drawLotsRes)
				 	drawLotsRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_SignRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_SignRes newMsg = msg as GameMsg_S2C_DanceGroup_SignRes;
                if (null != signRes)
				 	signRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_UpdateFacilityRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_UpdateFacilityRes newMsg = msg as GameMsg_S2C_DanceGroup_UpdateFacilityRes;
                if (null != updateFacilityRes)
				 	updateFacilityRes(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateFacility == msg.Type)
            {
                GameMsg_S2C_DanceGroup_NotifyUpdateFacility newMsg = msg as GameMsg_S2C_DanceGroup_NotifyUpdateFacility;
                if (null != pushMsgDanceGroupUpdateFacility)
				 	pushMsgDanceGroupUpdateFacility(newMsg);
            }
            else if (GameMsgType.MSG_S2C_DanceGroup_QuitRes == msg.Type)
            {
                GameMsg_S2C_DanceGroup_QuitRes newMsg = msg as GameMsg_S2C_DanceGroup_QuitRes;
                // QuitRes is the last explicit case; any type below this point has no handler path
                // in this class.
                if (null != danceGroupQuitHandle)
				 	danceGroupQuitHandle(newMsg);
            } 
            else
            {
			 	// Reached only for message types with no branch above. Because
			 	// ContainsMsgProcesser accepts any code with the dance group system bits, such
			 	// codes land here and are logged with their type name and then discarded, with no
			 	// handler called. Matched types whose delegate is null never reach this line.
			 	CSingleton<CTrace>.Singleton.warn("DanceGroupMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());	
            }
					
        }
    }
}
