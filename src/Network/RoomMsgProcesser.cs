/*
 * Routes server room messages to caller-supplied handlers. RegMsgConstruct gives the singleton
 * CGameClient's msgMap one factory delegate per message type. ContainsMsgProcesser claims a type
 * by its masked high bits. DispatchMsg compares the message's Type against each known value in
 * turn and calls the matching handler field if one is set. The only state is the set of public
 * handler fields, which callers fill in and which DispatchMsg reads on every call. Every type
 * registered in RegMsgConstruct has a branch in DispatchMsg, so adding a message means touching
 * both methods and adding a field.
 */
using System;
using UnityGMClient.Network.Utility;
namespace UnityGMClient.Network
{
/// <summary>
/// Holds no state beyond the handler fields below, so one instance can serve every room message.
/// </summary>
public class RoomMsgProcesser : IMsgProcesser
{
	/// <summary>
	/// Every handler field starts null and is public, so any caller can assign it. While a field is
	/// null, DispatchMsg still casts the message but then drops it without a warning. The warning
	/// is logged only for types with no branch at all. Assigning with = replaces any earlier
	/// subscriber, while += keeps both and invokes them in order.
	/// </summary>
	public CClientCore.MsgCallbackGetRoomListRes getRoomListResCallback = null;
	public CClientCore.MsgCallbackCreateRoomSuc createRoomSucCallback = null;
	public CClientCore.MsgCallbackCreateRoomFailed createRoomFailedCallback = null;
	public CClientCore.MsgCallbackEnterRoomFailed enterRoomFailedCallback = null;
	/// <summary>
	/// Invoked for MSG_S2C_NotifyEnterPlayer, which has no matching Suc/Fail pair in this class.
	/// </summary>
	public CClientCore.NotifyEnterPlayer enterPlayerHandle = null;
	public CClientCore.MsgCallbackQuickEnterRoomFail quickEnterRoomFailCallback = null;
	public CClientCore.MsgCallbackSwitchRoomFail switchRoomFailCallback = null;
	/// <summary>
	/// Invoked for MSG_S2C_QuitRoomSuc. Its failure counterpart is quitRoomFailedCallback on the
	/// next line, not a Fail-suffixed field.
	/// </summary>
	public CClientCore.NotifyQuitRoomSuc quitRoomSucHandle = null;
	public CClientCore.MsgCallbackQuitRoomFailed quitRoomFailedCallback = null;
	/// <summary>
	/// Only the failure case of a kick is routed here. This class has no field or branch for a kick
	/// success message.
	/// </summary>
	public CClientCore.MsgCallbackKickPlayerFail kickPlayerFail = null;
	/// <summary>
	/// Invoked for MSG_S2C_NotifyQuitePlayer; the message type keeps that spelling.
	/// </summary>
	public CClientCore.NotifyQuitPlayer quitPlayerHandle = null;
	/// <summary>
	/// From here the fields come in Suc/Fail pairs. The Suc field gets the notify message and the
	/// Fail field gets the failure message of the same operation.
	/// </summary>
	public CClientCore.NotifyChangeRoomInfoSuc changeRoomInfoSucHandle = null;
	public CClientCore.MsgCallbackChangeRoomInfoFail changeRoomInfoFail = null;
	public CClientCore.NotifyChangeRoomHostSuc changeRoomHostSucHandle = null;
	public CClientCore.MsgCallbackChangeRoomHostFail changeRoomHostFail = null;
	public CClientCore.NotifyChangeRoomPosStateSuc changeRoomPosStateSucHandle = null;
	public CClientCore.MsgCallbackChangeRoomPosStateFail changeRoomPosStateFail = null;
	public CClientCore.NotifyChangeDanceInfoSuc changeDanceInfoSucHandle = null;
	public CClientCore.MsgCallbackChangeDanceInfoFail changeDanceInfoFail = null;
	public CClientCore.NotifyChangeRoomRoleTypeSuc changeRoomRoleTypeSucHandle = null;
	public CClientCore.MsgCallbackChnageRoomRoleTypeFail changeRoomRoleTypeFail = null;
	public CClientCore.NotifyChangeRoomRoleStateSuc changeRoomRoleStateSucHandle = null;
	public CClientCore.MsgCallbackChangeRoomRoleStateFail changeRoomRoleStateFail = null;
	/// <summary>
	/// The invite fields split four ways. List success and failure are separate, InvitePlayerRes
	/// carries a single result for the inviter, and NotifyInvitee is pushed to the invited side.
	/// </summary>
	public CClientCore.MsgCallbackGetInviteeListSuc getInviteeListSuc = null;
	public CClientCore.MsgCallbackGetInviteeListFail getInviteeListFail = null;
	public CClientCore.MsgCallbackInviteePlayerRes inviteePlayerRes = null;
	public CClientCore.NotifyInvitee inviteeHandle = null;
	public CClientCore.NotifyPlayerMoveToHandle playerMoveToHandle = null;
	public CClientCore.NotifyChangeRoomMoveType changeRoomMoveTypeHandle = null;
	/// <summary>
	/// Drop settings use one result message rather than a Suc/Fail pair, so the handler must read
	/// the outcome from the message itself.
	/// </summary>
	public CClientCore.MsgCallbackChangeDropSettingsRes changeDropSettingsRes = null;
	public CClientCore.NotifyDropStarsHandle dropStarsHandle = null;
	/// <summary>
	/// Only a failure message exists for a start request. A start that goes ahead is seen through
	/// the preparing and dancing notifications that follow.
	/// </summary>
	public CClientCore.MsgCallbackRequestToStartFail requestToStartFail = null;
	/// <summary>
	/// Invoked for MSG_S2C_Preparing. The field name and the message name differ, so search by
	/// message type when tracing.
	/// </summary>
	public CClientCore.NotifyDancePreparing dancePreparingHandle = null;
	/// <summary>
	/// Invoked for MSG_S2C_PreparingProgress.
	/// </summary>
	public CClientCore.NotifyPreparingProgress dancePreparingProgressHandle = null;
	public CClientCore.NotifyEnterDancingScene enterDancingSceneHandle = null;
	public CClientCore.NotifyStartDancing startDancingHandle = null;
	public CClientCore.NotifyDancingVote dancingVoteHandle = null;
	public CClientCore.NotifySyncRoundMark syncRoundMarkHandle = null;
	public CClientCore.NotifyUpdateEffect updateEffectHandle = null;
	public CClientCore.NotifyDancingReward dancingRewardHandle = null;
	public CClientCore.NotifyEndDancing endDancingHandle = null;
	public CClientCore.NotifyQuitHalfway quitHalfwayHandle = null;
	public CClientCore.NotifyDancingKick dancingKickHandle = null;
	/// <summary>
	/// The AniCard-named fields are fed by the Action-named message types. This one receives
	/// MSG_S2C_ExecuteActionRes.
	/// </summary>
	public CClientCore.MsgCallbackRoomExecAniCard execAniCardHandle = null;
	/// <summary>
	/// Receives MSG_S2C_NotifyExecuteAction.
	/// </summary>
	public CClientCore.PushMsgRoomNotifyExecAniCardHandle notifyExecAniCardHandle = null;
	/// <summary>
	/// Receives MSG_S2C_NotifyActionInvitee.
	/// </summary>
	public CClientCore.PushMsgRecvAniCardInviteHandle recvAniCardInviteHandle = null;
	/// <summary>
	/// Receives MSG_S2C_ActionInviteeResponseRes.
	/// </summary>
	public CClientCore.MsgCallbackRecvAniCardInviteResHandle recvAniCardInviteResHandle = null;
	/// <summary>
	/// Receives MSG_S2C_NotifyEndAction, the message whose branch sits last in the action group.
	/// </summary>
	public CClientCore.PushMsgRemoveAniCardHandle roomRemoveAniCardHandle = null;
	/// <summary>
	/// Receives MSG_S2C_DancingTargetResult.
	/// </summary>
	public CClientCore.NotifyDancingTargetResultHandle dancingTargetResultHandle  = null;
	/// <summary>
	/// Receives MSG_S2C_SyncStarSignBossInfo, despite the round-mark wording in its name.
	/// </summary>
	public CClientCore.PushMsgRoomBossRoundMarkInfoHandle roomBossRoundMarkInfoHandle = null;

	/// <summary>
	/// Receives MSG_S2C_ChangeRoomRolePosLevelSuc. The fields from here to
	/// onPushMsgObjectInterection pair with the registrations after the star sign boss sync line in
	/// RegMsgConstruct.
	/// </summary>
	public CClientCore.NotifyChangeRoomRolePosLevelSucHandle changeRoomRolePosLevelSucHandle = null;
	public CClientCore.MsgCallbackChangeRoomRolePosLevelFailHandle changeRoomRolePosLevelFailHandle = null;
	/// <summary>
	/// Receives MSG_S2C_StartWeddingSuc; its failure message goes to startWeddingFailHandle.
	/// </summary>
	public CClientCore.NotifyStartWeddingSucHandle startWeddingSucHandle = null;
	public CClientCore.MsgCallbackStartWeddingFailHandle startWeddingFailHandle = null;
	/// <summary>
	/// Receives MSG_S2C_ChangeStarSignBossSuc; its failure message goes to
	/// changeStarSignBossFailHandle.
	/// </summary>
	public CClientCore.NotifyChangeStarSignBossSuc changeStarSignBossSucHandle = null;
	public CClientCore.MsgCallbackChangeStarSignBossFail changeStarSignBossFailHandle = null;
	/// <summary>
	/// Receives MSG_S2C_DancePartyPrepareMatch, not a message named after a match success.
	/// </summary>
	public CClientCore.PushMsgMatchDanPartyPlayerSuc onPushMsgMatchDanPartyPlayerSuc = null;

	/// <summary>
	/// Receives MSG_S2C_NotifyObjectInterection; the type and field keep that spelling.
	/// </summary>
	public CClientCore.PushMsgObjectInterection onPushMsgObjectInterection = null;

	/// <summary>
	/// Typed as plain System.Action rather than a CClientCore delegate, so any method taking the
	/// message class can be assigned. The null-means-dropped rule is the same as for the other
	/// fields.
	/// </summary>
	public System.Action<GameMsg_S2C_CollectMusic_Sync> OnSyncCollectMusic;
	/// <summary>
	/// Receives the message registered and dispatched under MSG_C2C_CollectMusic_ModifyRes, whose
	/// class is GameMsg_S2C_CollectMusic_ModifyRes. The enum value used in RegMsgConstruct and the
	/// one compared in DispatchMsg must stay identical for this handler to fire.
	/// </summary>
	public System.Action<GameMsg_S2C_CollectMusic_ModifyRes> OnModifyCollectMusicRes;

	/// <summary>
	/// Registers a factory with the shared msgMap for each room message type. Each registration
	/// binds a message class's static CreateMsg to a MsgMap.MsgConstruct delegate, keyed by the
	/// GameMsgType value. The key has to be the same value DispatchMsg compares against, or the
	/// branch for that class is never reached. Every registration goes through
	/// CSingleton&lt;CGameClient&gt;.Singleton, so the map is shared with whatever else registers
	/// there.
	/// </summary>
	public void RegMsgConstruct()
	{
		// Each registration follows one pattern: a GameMsgType key and the CreateMsg of the class
		// whose branch in DispatchMsg casts to that same class.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetRoomListRes, new MsgMap.MsgConstruct(GameMsg_S2C_GetRoomListRes.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CreateRoomSuc, new MsgMap.MsgConstruct(GameMsg_S2C_CreateRoomSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CreateRoomFail, new MsgMap.MsgConstruct(GameMsg_S2C_CreateRoomFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_EnterRoomFail, new MsgMap.MsgConstruct(GameMsg_S2C_EnterRoomFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyEnterPlayer, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyEnterPlayer.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_QuickEnterRoomFail, new MsgMap.MsgConstruct(GameMsg_S2C_QuickEnterRoomFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SwitchRoomFail, new MsgMap.MsgConstruct(GameMsg_S2C_SwitchRoomFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_QuitRoomSuc, new MsgMap.MsgConstruct(GameMsg_S2C_QuitRoomSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_QuitRoomFail, new MsgMap.MsgConstruct(GameMsg_S2C_QuitRoomFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyQuitePlayer, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyQuitePlayer.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_KickPlayerFail, new MsgMap.MsgConstruct(GameMsg_S2C_KickPlayerFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomInfoSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomInfoSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomInfoFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomInfoFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomHostSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomHostSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomHostFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomHostFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomPosStateSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomPosStateSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomPosStateFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomPosStateFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeDanceInfoSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeDanceInfoSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeDanceInfoFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeDanceInfoFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomRoleTypeSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomRoleTypeSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomRoleTypeFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomRoleTypeFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomRoleStateSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomRoleStateSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomRoleStateFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomRoleStateFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetInviteeListSuc, new MsgMap.MsgConstruct(GameMsg_S2C_GetInviteeListSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetInviteeListFail, new MsgMap.MsgConstruct(GameMsg_S2C_GetInviteeListFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_InvitePlayerRes, new MsgMap.MsgConstruct(GameMsg_S2C_InvitePlayerRes.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyInvitee, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyInvitee.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_PlayerMoveTo, new MsgMap.MsgConstruct(GameMsg_S2C_PlayerMoveTo.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomMoveType, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomMoveType.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeDropSettingsRes, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeDropSettingsRes.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyDropStars, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyDropStars.CreateMsg));

		// The dance-flow types, from the start failure through preparing, progress, scene entry,
		// start, vote and round mark.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RequestToStartFail, new MsgMap.MsgConstruct(GameMsg_S2C_RequestToStartFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Preparing, new MsgMap.MsgConstruct(GameMsg_S2C_Preparing.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_PreparingProgress, new MsgMap.MsgConstruct(GameMsg_S2C_PreparingProgress.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_EnterDancingScene, new MsgMap.MsgConstruct(GameMsg_S2C_EnterDancingScene.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StartDancing, new MsgMap.MsgConstruct(GameMsg_S2C_StartDancing.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyDancingVote, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyDancingVote.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncRoundMark, new MsgMap.MsgConstruct(GameMsg_S2C_SyncRoundMark.CreateMsg));

		// Post-start dance messages: effects, reward, end, quitting halfway and kicks during a
		// dance.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateEffect, new MsgMap.MsgConstruct(GameMsg_S2C_UpdateEffect.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DancingReward, new MsgMap.MsgConstruct(GameMsg_S2C_DancingReward.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_EndDancing, new MsgMap.MsgConstruct(GameMsg_S2C_EndDancing.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_QuitHalfway, new MsgMap.MsgConstruct(GameMsg_S2C_QuitHalfway.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyDancingKick, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyDancingKick.CreateMsg));

		// Action messages. Their branches feed the AniCard-named handler fields.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ExecuteActionRes, new MsgMap.MsgConstruct(GameMsg_S2C_ExecuteActionRes.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyExecuteAction, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyExecuteAction.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyActionInvitee, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyActionInvitee.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ActionInviteeResponseRes, new MsgMap.MsgConstruct(GameMsg_S2C_ActionInviteeResponseRes.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyEndAction, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyEndAction.CreateMsg));

		// Target result and star sign boss sync, dispatched to dancingTargetResultHandle and
		// roomBossRoundMarkInfoHandle.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DancingTargetResult, new MsgMap.MsgConstruct(GameMsg_S2C_DancingTargetResult.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncStarSignBossInfo, new MsgMap.MsgConstruct(GameMsg_S2C_SyncStarSignBossInfo.CreateMsg));

		// The wedding, role position level, star sign boss change, dance party match and object
		// interaction types, each with its own branch in DispatchMsg.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StartWeddingSuc, new MsgMap.MsgConstruct(GameMsg_S2C_StartWeddingSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StartWeddingFail, new MsgMap.MsgConstruct(GameMsg_S2C_StartWeddingFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomRolePosLevelSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomRolePosLevelSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeRoomRolePosLevelFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeRoomRolePosLevelFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeStarSignBossSuc, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeStarSignBossSuc.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ChangeStarSignBossFail, new MsgMap.MsgConstruct(GameMsg_S2C_ChangeStarSignBossFail.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DancePartyPrepareMatch, new MsgMap.MsgConstruct(GameMsg_S2C_DancePartyPrepareMatch.CreateMsg));
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyObjectInterection, new MsgMap.MsgConstruct(GameMsg_S2C_NotifyObjectInterection.CreateMsg));
		// The collect-music pair uses the System.Action fields. These two branches are the last in
		// DispatchMsg before the fallback warning.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CollectMusic_Sync,new MsgMap.MsgConstruct(GameMsg_S2C_CollectMusic_Sync.CreateMsg));
		// Keyed by MSG_C2C_CollectMusic_ModifyRes while building
		// GameMsg_S2C_CollectMusic_ModifyRes. DispatchMsg tests the same C2C value, so the two
		// must change together.
		CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_C2C_CollectMusic_ModifyRes, new MsgMap.MsgConstruct(GameMsg_S2C_CollectMusic_ModifyRes.CreateMsg));
	}

	/// <summary>
	/// Claims a message type by its system bits alone. The type is cast to ushort and ANDed with
	/// NetMsgTypeDef.MSG_SYSTEM_MASK, and the result is compared with NetMsgTypeDef.MSG_TYPE_ROOM.
	/// Bits outside the mask are ignored, so every type sharing the room bits is claimed, including
	/// types DispatchMsg has no branch for. Those types then reach the warning at the end of
	/// DispatchMsg.
	/// </summary>
	public bool ContainsMsgProcesser(GameMsgType msgType)
	{
		// The mask and type constants are compared as ushort values, so the enum value is cast
		// before masking.
		ushort nType = (ushort)msgType;
		// Only the bits selected by the mask take part in the comparison. The low bits that tell
		// one room message from another are cleared first.
		if ((nType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_ROOM)
		{
			// Any type whose masked bits equal the room value is accepted, whether or not it was
			// registered in RegMsgConstruct.
			return true;
		}

		// Every other system's types fall through to false, leaving them for other processors.
		return false;
	}

	/// <summary>
	/// Walks a single if/else-if chain comparing msg.Type with each known value. The first equal
	/// value wins, so if two enum members ever shared a value, only the earlier branch would run. A
	/// null msg throws on the first msg.Type read. A type that matches no branch is logged through
	/// CSingleton&lt;CTrace&gt; with its name and otherwise ignored. Handlers run synchronously on
	/// the caller's thread before DispatchMsg returns, so a handler that throws propagates out of
	/// this method.
	/// </summary>
	public void DispatchMsg(GameMsgBase msg)
	{
		// Each branch uses the same three steps: cast the message with as, call the field if it is
		// non-null, then return. The return ends the chain early, although the else-if form would
		// skip the remaining tests anyway.
		if (msg.Type == GameMsgType.MSG_S2C_GetRoomListRes)
		{
			// as yields null rather than throwing when msg is not of this class. A factory
			// registered for the wrong class would therefore hand the handler a null message.
			GameMsg_S2C_GetRoomListRes resMsg = msg as GameMsg_S2C_GetRoomListRes;

			if (null != getRoomListResCallback)
			{
				getRoomListResCallback(resMsg);
			}

			// Returning here is where a handled message leaves the method. Only the last two
			// branches fall off the end of the chain instead.
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_CreateRoomSuc)
		{
			GameMsg_S2C_CreateRoomSuc resMsg = msg  as GameMsg_S2C_CreateRoomSuc;

			if (null != createRoomSucCallback)
			{
				createRoomSucCallback(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_CreateRoomFail)
		{
			GameMsg_S2C_CreateRoomFail resMsg = msg  as GameMsg_S2C_CreateRoomFail;

			if (null != createRoomFailedCallback)
			{
				createRoomFailedCallback(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_EnterRoomFail)
		{
			GameMsg_S2C_EnterRoomFail resMsg = msg  as GameMsg_S2C_EnterRoomFail;

			if (null != enterRoomFailedCallback)
			{
				enterRoomFailedCallback(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_NotifyEnterPlayer)
		{
			// Branches named notifyMsg and resMsg behave identically. The local name only reflects
			// the message kind.
			GameMsg_S2C_NotifyEnterPlayer notifyMsg = msg as GameMsg_S2C_NotifyEnterPlayer;
			if (null != enterPlayerHandle)
			{
				enterPlayerHandle(notifyMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_QuickEnterRoomFail)
		{
			GameMsg_S2C_QuickEnterRoomFail resMsg = msg  as GameMsg_S2C_QuickEnterRoomFail;

			if (null != quickEnterRoomFailCallback)
			{
				quickEnterRoomFailCallback(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_SwitchRoomFail)
		{
			GameMsg_S2C_SwitchRoomFail resMsg = msg  as GameMsg_S2C_SwitchRoomFail;

			if (null != switchRoomFailCallback)
			{
				switchRoomFailCallback(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_QuitRoomSuc)
		{
			// Quit success is delivered through a notify-style handler field, while the quit
			// failure below uses a callback field.
			GameMsg_S2C_QuitRoomSuc notifyMsg = msg as GameMsg_S2C_QuitRoomSuc;
			if (null != quitRoomSucHandle)
			{
				quitRoomSucHandle(notifyMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_QuitRoomFail)
		{
			GameMsg_S2C_QuitRoomFail resMsg = msg as GameMsg_S2C_QuitRoomFail;
			if (null != quitRoomFailedCallback)
			{
				quitRoomFailedCallback(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_KickPlayerFail)
		{
			// Kick failure is the only kick outcome routed by this chain.
			GameMsg_S2C_KickPlayerFail resMsg = msg as GameMsg_S2C_KickPlayerFail;
			if (null != kickPlayerFail)
			{
				kickPlayerFail(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_NotifyQuitePlayer)
		{
			GameMsg_S2C_NotifyQuitePlayer notifyMsg = msg as GameMsg_S2C_NotifyQuitePlayer;
			if (null != quitPlayerHandle)
			{
				quitPlayerHandle(notifyMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomInfoSuc)
		{
			GameMsg_S2C_ChangeRoomInfoSuc notifyMsg = msg as GameMsg_S2C_ChangeRoomInfoSuc;
			// The brace-less if form used in many branches calls the handler exactly as the braced
			// form does.
			if (null != changeRoomInfoSucHandle)
				changeRoomInfoSucHandle(notifyMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomInfoFail)
		{
			GameMsg_S2C_ChangeRoomInfoFail resMsg = msg as GameMsg_S2C_ChangeRoomInfoFail;
			if (null != changeRoomInfoFail)
				changeRoomInfoFail(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomHostSuc)
		{
			GameMsg_S2C_ChangeRoomHostSuc notifyMsg = msg as GameMsg_S2C_ChangeRoomHostSuc;
			if (null != changeRoomHostSucHandle)
				changeRoomHostSucHandle(notifyMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomHostFail)
		{
			GameMsg_S2C_ChangeRoomHostFail resMsg = msg as GameMsg_S2C_ChangeRoomHostFail;
			if (null != changeRoomHostFail)
				changeRoomHostFail(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomPosStateSuc)
		{
			GameMsg_S2C_ChangeRoomPosStateSuc notifyMsg = msg as GameMsg_S2C_ChangeRoomPosStateSuc;
			if (null != changeRoomPosStateSucHandle)
				changeRoomPosStateSucHandle(notifyMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomPosStateFail)
		{
			GameMsg_S2C_ChangeRoomPosStateFail resMsg = msg as GameMsg_S2C_ChangeRoomPosStateFail;
			if (null != changeRoomPosStateFail)
				changeRoomPosStateFail(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeDanceInfoSuc)
		{
			GameMsg_S2C_ChangeDanceInfoSuc notifyMsg = msg as GameMsg_S2C_ChangeDanceInfoSuc;
			if (null != changeDanceInfoSucHandle)
				changeDanceInfoSucHandle(notifyMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeDanceInfoFail)
		{
			GameMsg_S2C_ChangeDanceInfoFail resMsg = msg as GameMsg_S2C_ChangeDanceInfoFail;
			if (null != changeDanceInfoFail)
				changeDanceInfoFail(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomRoleTypeSuc)
		{
			GameMsg_S2C_ChangeRoomRoleTypeSuc notifyMsg = msg as GameMsg_S2C_ChangeRoomRoleTypeSuc;
			if (null != changeRoomRoleTypeSucHandle)
				changeRoomRoleTypeSucHandle(notifyMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomRoleTypeFail)
		{
			GameMsg_S2C_ChangeRoomRoleTypeFail resMsg = msg as GameMsg_S2C_ChangeRoomRoleTypeFail;
			if (null != changeRoomRoleTypeFail)
				changeRoomRoleTypeFail(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomRoleStateSuc)
		{
			GameMsg_S2C_ChangeRoomRoleStateSuc notifyMsg = msg as GameMsg_S2C_ChangeRoomRoleStateSuc;
			if (null != changeRoomRoleStateSucHandle)
			{
				changeRoomRoleStateSucHandle(notifyMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomRoleStateFail)
		{
			// The failure message is held in a local named notifyMsg, but it is passed to the
			// failure field changeRoomRoleStateFail.
			GameMsg_S2C_ChangeRoomRoleStateFail notifyMsg = msg as GameMsg_S2C_ChangeRoomRoleStateFail;
			if (null != changeRoomRoleStateFail)
			{
				changeRoomRoleStateFail(notifyMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_GetInviteeListSuc)
		{
			GameMsg_S2C_GetInviteeListSuc resMsg = msg as GameMsg_S2C_GetInviteeListSuc;
			if (null != getInviteeListSuc)
				getInviteeListSuc(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_GetInviteeListFail)
		{
			GameMsg_S2C_GetInviteeListFail resMsg = msg as GameMsg_S2C_GetInviteeListFail;
			if (null != getInviteeListFail)
				getInviteeListFail(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_InvitePlayerRes)
		{
			GameMsg_S2C_InvitePlayerRes resMsg = msg as GameMsg_S2C_InvitePlayerRes;
			if (null != inviteePlayerRes)
				inviteePlayerRes(resMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_NotifyInvitee)
		{
			GameMsg_S2C_NotifyInvitee notifyMsg = msg as GameMsg_S2C_NotifyInvitee;
			if (null != inviteeHandle)
				inviteeHandle(notifyMsg);
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_PlayerMoveTo)
		{
			GameMsg_S2C_PlayerMoveTo resMsg = msg as GameMsg_S2C_PlayerMoveTo;
			if (null != playerMoveToHandle)
			{
				playerMoveToHandle(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoomMoveType)
		{
			GameMsg_S2C_ChangeRoomMoveType resMsg = msg as GameMsg_S2C_ChangeRoomMoveType;
			if (null != changeRoomMoveTypeHandle)
			{
				changeRoomMoveTypeHandle(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_ChangeDropSettingsRes)
		{
			GameMsg_S2C_ChangeDropSettingsRes resMsg = msg as GameMsg_S2C_ChangeDropSettingsRes;
			if (null != changeDropSettingsRes)
			{
				changeDropSettingsRes(resMsg);
			}
			return;
		}
		else if (msg.Type == GameMsgType.MSG_S2C_NotifyDropStars)
		{
			// The drop-stars notification is stored in a local named resMsg, which has no effect
			// on how it is handled.
			GameMsg_S2C_NotifyDropStars resMsg = msg as GameMsg_S2C_NotifyDropStars;
			if (null != dropStarsHandle)
				dropStarsHandle(resMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_RequestToStartFail)
		{
			// A failed start request lands here; there is no success branch for the request
			// itself.
			GameMsg_S2C_RequestToStartFail resMsg = msg as GameMsg_S2C_RequestToStartFail;
			if (null != requestToStartFail)
				requestToStartFail(resMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_Preparing)
		{
			// MSG_S2C_Preparing maps to dancePreparingHandle, and the progress message in the next
			// branch maps to dancePreparingProgressHandle.
			GameMsg_S2C_Preparing notifyMsg = msg as GameMsg_S2C_Preparing;
			if (null != dancePreparingHandle)
				dancePreparingHandle(notifyMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_PreparingProgress)
		{
			GameMsg_S2C_PreparingProgress notifyMsg = msg as GameMsg_S2C_PreparingProgress;
			if (null != dancePreparingProgressHandle)
				dancePreparingProgressHandle(notifyMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_EnterDancingScene)
		{
			GameMsg_S2C_EnterDancingScene notifyMsg = msg as GameMsg_S2C_EnterDancingScene;
			if (null != enterDancingSceneHandle)
				enterDancingSceneHandle(notifyMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_StartDancing)
		{
			GameMsg_S2C_StartDancing notifyMsg = msg as GameMsg_S2C_StartDancing;
			if (null != startDancingHandle)
				startDancingHandle(notifyMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_NotifyDancingVote)
		{
			GameMsg_S2C_NotifyDancingVote notifyMsg = msg as GameMsg_S2C_NotifyDancingVote;
			if (null != dancingVoteHandle)
				dancingVoteHandle(notifyMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_SyncRoundMark)
		{
			GameMsg_S2C_SyncRoundMark notifyMsg = msg as GameMsg_S2C_SyncRoundMark;
			if (null != syncRoundMarkHandle)
			{
				syncRoundMarkHandle(notifyMsg);
			}
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_UpdateEffect)
		{
			GameMsg_S2C_UpdateEffect notifyMsg = msg as GameMsg_S2C_UpdateEffect;
			if (null != updateEffectHandle)
			{
				updateEffectHandle(notifyMsg);
			}
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_DancingReward)
		{
			GameMsg_S2C_DancingReward notifyMsg = msg as GameMsg_S2C_DancingReward;
			if (null != dancingRewardHandle)
			{
				dancingRewardHandle(notifyMsg);
			}
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_EndDancing)
		{
			GameMsg_S2C_EndDancing notifyMsg = msg as GameMsg_S2C_EndDancing;
			if (null != endDancingHandle)
			{
				endDancingHandle(notifyMsg);
			}
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_QuitHalfway)
		{
			GameMsg_S2C_QuitHalfway notifyMsg = msg as GameMsg_S2C_QuitHalfway;
			if (null != quitHalfwayHandle)
			{
				quitHalfwayHandle(notifyMsg);
			}
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_NotifyDancingKick)
		{
			GameMsg_S2C_NotifyDancingKick notifyMsg = msg as GameMsg_S2C_NotifyDancingKick;
			if (null != dancingKickHandle)
			{
				dancingKickHandle(notifyMsg);
			}
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_ExecuteActionRes)
		{
			// The action branches pass messages whose classes are named for actions to fields
			// named for AniCards. Match them by message type rather than by name when editing.
			GameMsg_S2C_ExecuteActionRes resMsg = msg as GameMsg_S2C_ExecuteActionRes;
			if(null != execAniCardHandle)
				execAniCardHandle(resMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_NotifyExecuteAction)
		{
			GameMsg_S2C_NotifyExecuteAction notifyMsg = msg as GameMsg_S2C_NotifyExecuteAction;
			if(null != notifyExecAniCardHandle)
				notifyExecAniCardHandle(notifyMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_NotifyActionInvitee)
		{
			GameMsg_S2C_NotifyActionInvitee pushMsg = msg as GameMsg_S2C_NotifyActionInvitee;
			if(null != recvAniCardInviteHandle)
				recvAniCardInviteHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_ActionInviteeResponseRes)
		{
			GameMsg_S2C_ActionInviteeResponseRes resMsg = msg as GameMsg_S2C_ActionInviteeResponseRes;
			if(null != recvAniCardInviteResHandle)
				recvAniCardInviteResHandle(resMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_NotifyEndAction)
		{
			// MSG_S2C_NotifyEndAction goes to roomRemoveAniCardHandle.
			GameMsg_S2C_NotifyEndAction pushMsg = msg as GameMsg_S2C_NotifyEndAction;
			if(null != roomRemoveAniCardHandle)
				roomRemoveAniCardHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_DancingTargetResult)
		{
			GameMsg_S2C_DancingTargetResult resMsg = msg as GameMsg_S2C_DancingTargetResult;
			if(null != dancingTargetResultHandle)
				dancingTargetResultHandle(resMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_SyncStarSignBossInfo) 
		{
			// MSG_S2C_SyncStarSignBossInfo goes to roomBossRoundMarkInfoHandle.
			GameMsg_S2C_SyncStarSignBossInfo pushMsg = msg as GameMsg_S2C_SyncStarSignBossInfo;
			if(null != roomBossRoundMarkInfoHandle)
				roomBossRoundMarkInfoHandle(pushMsg);
			return;
		}

		else if(msg.Type == GameMsgType.MSG_S2C_StartWeddingSuc) 
		{
			GameMsg_S2C_StartWeddingSuc pushMsg = msg as GameMsg_S2C_StartWeddingSuc;
			if(null != startWeddingSucHandle)
				startWeddingSucHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_StartWeddingFail) 
		{
			GameMsg_S2C_StartWeddingFail pushMsg = msg as GameMsg_S2C_StartWeddingFail;
			if(null != startWeddingFailHandle)
				startWeddingFailHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_ChangeRoomRolePosLevelSuc) 
		{
			GameMsg_S2C_ChangeRoomRolePosLevelSuc pushMsg = msg as GameMsg_S2C_ChangeRoomRolePosLevelSuc;
			if(null != changeRoomRolePosLevelSucHandle)
				changeRoomRolePosLevelSucHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_ChangeRoomRolePosLevelFail) 
		{
			// Wedding, role position level and star sign boss failures each go to their own Fail
			// handler field. This branch covers the role position level failure.
			GameMsg_S2C_ChangeRoomRolePosLevelFail pushMsg = msg as GameMsg_S2C_ChangeRoomRolePosLevelFail;
			if(null != changeRoomRolePosLevelFailHandle)
				changeRoomRolePosLevelFailHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_ChangeStarSignBossSuc) 
		{
			GameMsg_S2C_ChangeStarSignBossSuc pushMsg = msg as GameMsg_S2C_ChangeStarSignBossSuc;
			if(null != changeStarSignBossSucHandle)
				changeStarSignBossSucHandle(pushMsg);
			return;
		}
		else if(msg.Type == GameMsgType.MSG_S2C_ChangeStarSignBossFail) 
		{
			GameMsg_S2C_ChangeStarSignBossFail pushMsg = msg as GameMsg_S2C_ChangeStarSignBossFail;
			if(null != changeStarSignBossFailHandle)
				changeStarSignBossFailHandle(pushMsg);
			return;
		}

		else if(msg.Type == GameMsgType.MSG_S2C_DancePartyPrepareMatch) 
		{
			// MSG_S2C_DancePartyPrepareMatch goes to onPushMsgMatchDanPartyPlayerSuc.
			GameMsg_S2C_DancePartyPrepareMatch pushMsg = msg as GameMsg_S2C_DancePartyPrepareMatch;
			if(null != onPushMsgMatchDanPartyPlayerSuc)
				onPushMsgMatchDanPartyPlayerSuc(pushMsg);
			return;
		}

		else if(msg.Type == GameMsgType.MSG_S2C_NotifyObjectInterection) 
		{
			// MSG_S2C_NotifyObjectInterection goes to onPushMsgObjectInterection.
			GameMsg_S2C_NotifyObjectInterection pushMsg = msg as GameMsg_S2C_NotifyObjectInterection;
			if(null != onPushMsgObjectInterection)
				onPushMsgObjectInterection(pushMsg);
			return;
		}

		else if (msg.Type == GameMsgType.MSG_S2C_CollectMusic_Sync)
		{
			// This branch and the next cast inline and have no return. Nothing follows the chain,
			// so the effect is the same as in the other branches. A branch inserted below them
			// must stay in else-if form, or it would also be tested after these run.
			if (null != OnSyncCollectMusic)
				OnSyncCollectMusic(msg as GameMsg_S2C_CollectMusic_Sync);
		}
		else if (msg.Type == GameMsgType.MSG_C2C_CollectMusic_ModifyRes)
		{
			// Compares against MSG_C2C_CollectMusic_ModifyRes, the same key RegMsgConstruct uses
			// for this class. Any type that reaches the final else is logged by name as a warning
			// and otherwise ignored.
			if (null != OnModifyCollectMusicRes)
				OnModifyCollectMusicRes(msg as GameMsg_S2C_CollectMusic_ModifyRes);
		}
		else
			CSingleton<CTrace>.Singleton.warn("RoomMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
	}
}
}
