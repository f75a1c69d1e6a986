/*
 * Declares the enumerations shared by the client's messages and game logic. They cover entity
 * attribute indices, achievement and quest kinds, room, dance-group, idol and sprite states, and
 * result codes. Every result enum (name ending in Res) is byte-backed, starts at Success = 0 and
 * numbers its failures upward without gaps. A code must therefore be read against the enum for its
 * own reply: 2 is NoPrivilege in EChangeDanceInfoRes but NotInRoom in EChangeRoomHostRes. Values
 * are fixed explicitly everywhere except EM_ENTITYL_ATTR, where declaration order decides them.
 */
namespace UnityGMClient
{
    /// <summary>
    /// Only INVALID (-1) and ROLEID (0) are set explicitly; each later entry is one more than the
    /// one before it. That gives NAME 1, GENDER 3, GOLD 8, WEALTH 20. Inserting or reordering an
    /// entry shifts every value after it.
    /// </summary>
    public enum EM_ENTITYL_ATTR
    { 
        EM_ENTITYL_ATTR_INVALID = -1,
        EM_ENTITYL_ATTR_ROLEID = 0,
        EM_ENTITYL_ATTR_NAME,
        EM_ENTITYL_ATTR_HEADIMAGE,
        EM_ENTITYL_ATTR_GENDER,
        EM_ENTITYL_ATTR_LEVEL,
        EM_ENTITYL_ATTR_VIP_LEVEL,
        EM_ENTITYL_ATTR_EXP,
        EM_ENTITYL_ATTR_VIP_EXP,
        EM_ENTITYL_ATTR_GOLD,
        EM_ENTITYL_ATTR_PT,
        EM_ENTITYL_ATTR_GEM,
        EM_ENTITYL_ATTR_TOTALGEM,
        EM_ENTITYL_ATTR_ACTIONPOINT,
        EM_ENTITYL_ATTR_APTREMAINTIME,
        EM_ENTITYL_ATTR_LOCATION,
        EM_ENTITYL_ATTR_AGE,
        EM_ENTITYL_ATTR_CONSTELLATION,
        EM_ENTITYL_ATTR_DANCEPARTYPOINT,
        EM_ENTITYL_ATTR_DANCEPARTYGRADE,
        EM_ENTITYL_ATTR_POPULARITY,
        EM_ENTITYL_ATTR_WEALTH,
        /// <summary>
        /// Equals 21, the number of entries from ROLEID to WEALTH. Indices 0 to NUMBER - 1 cover
        /// every real attribute, and INVALID (-1) lies outside that range.
        /// </summary>
        EM_ENTITYL_ATTR_NUMBER,
    };

    /// <summary>
    /// Byte-backed with only two states: 0 while in progress and 1 once completed.
    /// </summary>
    public enum EAchievementState : byte
    {
       EAchievementState_Processing  = 0,
       EAchievementState_Completed = 1,
    };

    /// <summary>
    /// Int-backed, unlike the byte-backed state enum above. The real kinds run 1 to 30, None is 0,
    /// and Max = 31 is one past the last.
    /// </summary>
    public enum EAchievementType
    {
        EAchievementType_None					= 0,
        EAchievementType_Level					= 1,
        EAchievementType_VIPLevel				= 2,
        EAchievementType_CheckIn				= 3,		//不存储
        EAchievementType_FinishRandQuest		= 4,
        EAchievementType_Wish					= 5,
        EAchievementType_CatchSprite			= 6,
        EAchievementType_SpriteMaxStar			= 7,
        EAchievementType_GetGold				= 8,
        EAchievementType_ConsumeGold			= 9,
        EAchievementType_GetPt					= 10,
        EAchievementType_ConsumePt				= 11,
        EAchievementType_GetGem					= 12,
        EAchievementType_ConsumeGem				= 13,
        EAchievementType_SignStarBoss			= 14,
        EAchievementType_PerformGradeS			= 15,
        EAchievementType_BubbleGradeS			= 16,
        EAchievementType_AuditionGradeS			= 17,
        EAchievementType_DynamicGradeS			= 18,
        EAchievementType_TrackGradeS			= 19,
        EAchievementType_DanceParty				= 20,
        EAchievementType_Lovers					= 21,
        EAchievementType_Couple					= 22,
        EAchievementType_Popularity				= 23,
        EAchievementType_Wealth					= 24,
        EAchievementType_InteractiveAction		= 25,
        EAchievementType_Contribute				= 26,
        EAchievementType_StarSign				= 27,
        EAchievementType_EquipClothes			= 28,
        EAchievementType_EquipDecoration		= 29,
        EAchievementType_EquipSpecial			= 30,
        EAchievementType_Max					= 31,
    };

    /// <summary>
    /// Ten results: Success = 0 and failures 1 to 9. A value of 10 or more has no name, and
    /// ToString prints it as a bare number.
    /// </summary>
    public enum EActionInviteeResponseRes : byte
    {
        EActionInviteeResponseRes_Success = 0,
        EActionInviteeResponseRes_NotInRoom = 1,
        EActionInviteeResponseRes_WrongAction = 2,
        EActionInviteeResponseRes_InviterNotExist = 3,
        EActionInviteeResponseRes_Timeout = 4,
        EActionInviteeResponseRes_InAction = 5,
        EActionInviteeResponseRes_NotEnoughItem = 6,
        EActionInviteeResponseRes_InDancing = 7,
        EActionInviteeResponseRes_InSpriteCatching = 8,
        EActionInviteeResponseRes_InviterInAction = 9,
    };

    /// <summary>
    /// Failures 6, 7 and 8 name the music level, mode and ID separately. NoSupport (9) is the
    /// highest value.
    /// </summary>
    public enum EChangeDanceInfoRes : byte
    {
        EChangeDanceInfoRes_Success = 0,
        EChangeDanceInfoRes_NotInRoom = 1,
        EChangeDanceInfoRes_NoPrivilege = 2,
        EChangeDanceInfoRes_InDancing = 3,
        EChangeDanceInfoRes_NotChanged = 4,
        EChangeDanceInfoRes_WrongScene = 5,
        EChangeDanceInfoRes_WrongMusicLevel = 6,
        EChangeDanceInfoRes_WrongMusicMode = 7,
        EChangeDanceInfoRes_WrongMusicID = 8,
        EChangeDanceInfoRes_NoSupport = 9,
    };

    /// <summary>
    /// The same member name can sit at different values in different enums. NotSupport is 1 here, 7
    /// in EChangeRoomInfoRes and 6 in EInvitePlayerRes, so compare against the enum member, never a
    /// literal.
    /// </summary>
    public enum EChangeDropSettingsRes : byte
    {
        EChangeDropSettingsRes_Success = 0,
        EChangeDropSettingsRes_NotSupport = 1,
        EChangeDropSettingsRes_NotInRoom = 2,
        EChangeDropSettingsRes_InDancing = 3,
        EChangeDropSettingsRes_NotEnoughApt = 4,
    };

    /// <summary>
    /// Shares many names with EKickPlayerRes, but not their values. IsSelf is 4 here and 3 there,
    /// and NoPlayer is 5 here and 4 there.
    /// </summary>
    public enum EChangeRoomHostRes : byte
    {
        EChangeRoomHostRes_Success = 0,
        EchangeRoomHostRes_NotSupport = 1,
        EChangeRoomHostRes_NotInRoom = 2,
        EChangeRoomHostRes_NoPrivilege = 3,
        EChangeRoomHostRes_IsSelf = 4,
        EChangeRoomHostRes_NoPlayer = 5,
        EChangeRoomHostRes_NotDancer = 6,
        EChangeRoomHostRes_InDancing = 7,
    };

    /// <summary>
    /// The three text checks, EmptyName (3), NameTooLong (4) and PasswordTooLong (5), sit at the
    /// same values as the matching failures in ECreateRoomRes.
    /// </summary>
    public enum EChangeRoomInfoRes : byte
    {
        EChangeRoomInfoRes_Success = 0,
        EChangeRoomInfoRes_NotInRoom = 1,
        EChangeRoomInfoRes_NoPrivilege = 2,
        EChangeRoomInfoRes_EmptyName = 3,
        EChangeRoomInfoRes_NameTooLong = 4,
        EChangeRoomInfoRes_PasswordTooLong = 5,
        EChangeRoomInfoRes_InDancing = 6,
        EChangeRoomInfoRes_NotSupport = 7,
    };

    /// <summary>
    /// Six values, 0 to 5. InDancing is 5 here but 3 in both role enums below.
    /// </summary>
    public enum EChangeRoomPosStateRes : byte
    {
        EChangeRoomPosStateRes_Success = 0,
        EChangeRoomPosStateRes_NotInRoom = 1,
        EChangeRoomPosStateRes_NoPrivilege = 2,
        EChangeRoomPosStateRes_HasPlayer = 3,
        EChangeRoomPosStateRes_NotChanged = 4,
        EChangeRoomPosStateRes_InDancing = 5,
    };

    /// <summary>
    /// IsHost (2) and InDancing (3) match EChangeRoomRoleTypeRes, but the values after them differ.
    /// NotChanged is 6 here and 4 there.
    /// </summary>
    public enum EChangeRoomRoleStateRes : byte
    {
        EChangeRoomRoleStateRes_Success = 0,
        EChangeRoomRoleStateRes_NotInRoom = 1,
        EChangeRoomRoleStateRes_IsHost = 2,
        EChangeRoomRoleStateRes_InDancing = 3,
        EChangeRoomRoleStateRes_WrongState = 4,
        EChangeRoomRoleStateRes_NoPrivilege = 5,
        EChangeRoomRoleStateRes_NotChanged = 6,
    };

    /// <summary>
    /// IsReady (5) and NoPos (6) exist only in this role enum, after the shared failures 1 to 4.
    /// </summary>
    public enum EChangeRoomRoleTypeRes : byte
    {
        EChangeRoomRoleTypeRes_Success = 0,
        EChangeRoomRoleTypeRes_NotInRoom = 1,
        EChangeRoomRoleTypeRes_IsHost = 2,
        EChangeRoomRoleTypeRes_InDancing = 3,
        EChangeRoomRoleTypeRes_NotChanged = 4,
        EChangeRoomRoleTypeRes_IsReady = 5,
        EChangeRoomRoleTypeRes_NoPos = 6,
    };

    /// <summary>
    /// The largest result enum here, with 15 values from 0 to 14. Entries 9 to 13 concern couple
    /// status, and 14 comes after them.
    /// </summary>
    public enum ECreateRoomRes : byte
    {
        ECreateRoomRes_Success = 0,
        ECreateRoomRes_NotInLobby = 1,
        ECreateRoomRes_InRoom = 2,
        ECreateRoomRes_EmptyRoomName = 3,
        ECreateRoomRes_NameTooLong = 4,
        ECreateRoomRes_PasswordTooLong = 5,
        ECreateRoomRes_WrongScene = 6,
        ECreateRoomRes_WrongBossID = 7,
        ECreateRoomRes_NoSupport = 8,
        ECreateRoomRes_IsSingle = 9,
        ECreateRoomRes_IsMarried = 10,
        ECreateRoomRes_NotEquipedRing = 11,
        ECreateRoomRes_CoupleNotOnline = 12,
        ECreateRoomRes_LowCoupleLevel = 13,
        ECreateRoomRes_LockedBossID = 14,
    };

    /// <summary>
    /// Int-backed. Max = 2 is one past the two real types, Auto (0) and Reply (1).
    /// </summary>
    public enum EDanceGroupApplyType
    {
        EDanceGroupApplyType_Auto = 0,
        EDanceGroupApplyType_Reply = 1,
        EDanceGroupApplyType_Max = 2,
    };

    /// <summary>
    /// Zero means no title, so the titles proper run 1 to 4 with Custom last.
    /// </summary>
    public enum EDanceGroupDefaultTitleID
    {
        ENone = 0,
        EDanceGroupDefaultTitleID_Leader = 1,
        EDanceGroupDefaultTitleID_ViceLeader = 2,
        EDanceGroupDefaultTitleID_Member = 3,
        EDanceGroupDefaultTitleID_Custom = 4,
    };

    /// <summary>
    /// MainBase takes 0, so a zero value names a real facility rather than an empty one. Max = 3 is
    /// one past HotSpring.
    /// </summary>
    public enum EDanceGroupFacilityType
    {
        EDanceGroupFacilityType_MainBase = 0,
        EDanceGroupFacilityType_Tree = 1,
        EDanceGroupFacilityType_HotSpring = 2,
        EDanceGroupFacilityType_Max = 3,
    };

    /// <summary>
    /// Seven rights, numbered 0 to 6 without gaps; Max = 7 equals their count.
    /// </summary>
    public enum EDanceGroupRight
    {
        EDanceGroupRight_ModifyTitle = 0,
        EDanceGroupRight_AssignTitle = 1,
        EDanceGroupRight_SendMail = 2,
        EDanceGroupRight_KickMember = 3,
        EDanceGroupRight_ReplyApply = 4,
        EDanceGroupRight_Rename = 5,
        EDanceGroupRight_UpdateAnnouncement = 6,
        EDanceGroupRight_Max  = 7,
    };

    /// <summary>
    /// Byte-backed with three kinds, 0 to 2, and no Max entry.
    /// </summary>
    public enum EDancingRewardType : byte
    {
        EDancingRewardType_Stars = 0,
        EDancingRewardType_StarSign = 1,
        EDancingRewardType_Sprite = 2,
    };

    /// <summary>
    /// InRoom is 2 here but 1 in EInviteeResponseRes and EQuickEnterRoomRes.
    /// </summary>
    public enum EEnterRoomRes : byte
    {
        EEnterRoomRes_Success = 0,
        EEnterRoomRes_NoRoom = 1,
        EEnterRoomRes_InRoom = 2,
        EEnterRoomRes_RequirePassword = 3,
        EEnterRoomRes_IncorrectPassword = 4,
        EEnterRoomRes_Full = 5,
        EEnterRoomRes_InDancing = 6,
    };

    /// <summary>
    /// Compared with EActionInviteeResponseRes, WrongAction (2), InDancing (7) and InSpriteCatching
    /// (8) sit at the same values. NotEnoughItem is 3 here but 6 there.
    /// </summary>
    public enum EExecuteActionRes : byte
    {
        EExecuteActionRes_Success = 0,
        EExecuteActionRes_NotInRoom = 1,
        EExecuteActionRes_WrongAction = 2,
        EExecuteActionRes_NotEnoughItem = 3,
        EExecuteActionRes_TargetNotExist = 4,
        EExecuteActionRes_DuplicateInvite = 5,
        EExecuteActionRes_TargetInAction = 6,
        EExecuteActionRes_InDancing = 7,
        EExecuteActionRes_InSpriteCatching = 8,
    };

    /// <summary>
    /// Four values, 0 to 3.
    /// </summary>
    public enum EGetInviteeListRes : byte
    {
        EGetInviteeListRes_Success = 0,
        EGetInviteeListRes_NotInRoom = 1,
        EGetInviteeListRes_NoPrivilege = 2,
        EGetInviteeListRes_TooFrequent = 3,
    };

    /// <summary>
    /// Three states in rising order: Init 0, Finished 1, Rewarded 2. A numeric test such as state
    /// &gt;= 1 therefore covers both Finished and Rewarded.
    /// </summary>
    public enum EHandlbookState : byte
    {
        EHandbookState_Init = 0,
        EHandbookState_Finished = 1,
        EHandbookState_Rewarded = 2,
    };

    /// <summary>
    /// Int-backed, with values rising by one from Reset (0) to Champion (8) and Max = 9. The idol
    /// enums that follow are byte-backed instead.
    /// </summary>
    public enum EIdolBattleStage
    {
        EIdolBattleStage_Reset = 0,
        EIdolBattleStage_Settlement = 1,		// 结算阶段
        EIdolBattleStage_Apply = 2,				// 帅哥美女报名投票阶段
        EIdolBattleStage_WeedOut = 3,			// 海选
        EIdolBattleStage_Sixteen = 4,			// 16强赛
        EIdolBattleStage_Eight = 5,				// 8强赛
        EIdolBattleStage_Four = 6,				// 4强赛
        EIdolBattleStage_Two = 7,				// 2强赛
        EIdolBattleStage_Champion = 8,			// 冠军争霸赛
        EIdolBattleStage_Max = 9,
    };

    /// <summary>
    /// Filters 0 to 2 with Max = 3; All takes 0, so a zero-initialised byte selects it.
    /// </summary>
    public enum EIdolGroupSearchType : byte
    {
        EIdolGroupSearchType_All = 0,
        EIdolGroupSearchType_Idle = 1,
        EIdolGroupSearchType_Full = 2,
        EIdolGroupSearchType_Max = 3,
    };

    /// <summary>
    /// Finished (1) is below InProcess (2). A range test like state &gt;= Finished would include
    /// the in-process state, so test individual members instead.
    /// </summary>
    public enum EIdolNoticeState : byte
    {
        EIdolNoticeState_Init = 0,				// 初始状态
        EIdolNoticeState_Finished = 1,			// 报名结束
        EIdolNoticeState_InProcess = 2,			// 报名中
        EIdolMax = 3,
    };

    /// <summary>
    /// Seven values, 0 to 6, with NotSupport the highest.
    /// </summary>
    public enum EInvitePlayerRes : byte
    {
        EInvitePlayerRes_Success = 0,
        EInvitePlayerRes_NotInRoom = 1,
        EInvitePlayerRes_NoPrivilege = 2,
        EInvitePlayerRes_WrongInviteType = 3,
        EInvitePlayerRes_TooManyInvitee = 4,
        EInvitePlayerRes_InDancing = 5,
        EInvitePlayerRes_NotSupport = 6,
    };

    public enum EInviteeResponseRes : byte
    {
        EInviteeResponseRes_Success = 0,
        EInviteeResponseRes_InRoom = 1,
        EInviteeResponseRes_NoRoom = 2,
        EInviteeResponseRes_NotInvited = 3,
        EInviteeResponseRes_Full = 4,
        EInviteeResponseRes_InDancing = 5,
    };

    public enum EKickPlayerRes : byte
    {
        EKickPlayerRes_Success = 0,
        EKickPlayerRes_NotInRoom = 1,
        EKickPlayerRes_NoPrivilege = 2,
        EKickPlayerRes_IsSelf = 3,
        EKickPlayerRes_NoPlayer = 4,
        EKickPlayerRes_InDancing = 5,
        EKickPlayerRes_NotSupport = 6,	//不支持场景
    };

    /// <summary>
    /// Byte-backed with a gap: 1 to 3 are the VIP settings and 100 to 101 the others, so 4 to 99
    /// are unnamed. Max = 102 is one past the last value, not a count; there are five real
    /// settings.
    /// </summary>
    public enum EPlayerSetting : byte
    {
        None = 0,
        VIPRoomAction = 1,
        VIPShowAction = 2,
        VIPShowEffect = 3,
        ReceiveRoomInvitation = 100,
        WifiDownload = 101,
        Max = 102,
    };

    /// <summary>
    /// Int-backed, yet GameMsg_C2S_QuestAction carries it in a byte field. All values 0 to 5 fit,
    /// and Invalid = 0 is that message's default.
    /// </summary>
    public enum EQuestAction
    {
        EQuestAction_Invalid = 0,
        EQuestAction_MakingFriend = 1,				//交友
        EQuestAction_ChangeHeadImage = 2,			//换头像
        EQuestAction_DanceVote = 3,
        EQuestAction_UseLBS = 4,					//定位
        EQuestAction_Max = 5,
    };

    /// <summary>
    /// Invalid = -1 sits below the real types 0 to 38, and Max = 39 is one past the last. The enum
    /// is int-backed, so -1 can be stored here, which a byte-backed enum could not do.
    /// </summary>
    public enum EQuest_Complete_Type
    {
        EQuest_Complete_Invalid = -1,
        EQuest_Complete_Dance = 0,								//DJ通关
        EQuest_Complete_LevelUp = 1,							//升级次数	
        EQuest_Complete_SingleAction = 2,						//摆pose并保持
        EQuest_Complete_InteractiveAction = 3,					//摆pose交流 交互
        EQuest_Complete_AddFriend = 4,							//添加好友
        EQuest_Complete_MakingFriend = 5,						//交友
        EQuest_Complete_Online = 6,								//在线X分钟获得
        EQuest_Complete_Wish = 7,								//许愿
        EQuest_Complete_Lovers = 8,								//情侣关系
        EQuest_Complete_Couple = 9,								//夫妻关系
        EQuest_Complete_InDanceGroup = 10,						//入舞团
        EQuest_Complete_Contribute = 11,						//贡献建设
        EQuest_Complete_BuildTime = 12,							//舞团维护该项
        EQuest_Complete_StarSign = 13,							//收集星灵符 奇迹之旅
        EQuest_Complete_MallShoping = 14,						//商店购买

        EQuest_Complete_UseItem = 15,							//使用道具
        EQuest_Complete_GetItem = 16,							//获得道具
        EQuest_Complete_UseItemType = 17,						//使用某种类型道具
        EQuest_Complete_ChangeHeadImage=18,						//修改头像
        EQuest_Complete_CatchSprite=19,							//抓精灵
        EQuest_Complete_SpriteLevelUp=20,						//精灵升级
        EQuest_Complete_SpriteFeeding=21,						//精灵喂养
        EQuest_Complete_SpriteCarrySkill=22,					//精灵更改携带技能
        EQuest_Complete_DanceVote = 23,							//伴舞投票
        EQuest_Complete_InjectStar = 24,						//INJECT明星
        EQuest_Complete_DanceParty = 25,						//挑战聚光灯
        EQuest_Complete_DrawLots = 26,							//参加奇迹之旅抽签
        EQuest_Complete_HotSpring=27,							//维护温泉
        EQuest_Complete_BuyPower = 28,							//恢复体力
        EQuest_Complete_VotePicture = 29,						//给照片投票
        EQuest_Complete_DiscussPicture = 30,					//评论照片
        EQuest_Complete_UseLBS = 31,							//上传LBS
        EQuest_Complete_Synthetise = 32,						//精灵技能合成
        EQuest_Complete_CheckIn = 33,							//签到
        EQuest_Complete_Perform = 34,							//Perform个数
        EQuest_Complete_DanceWithFriend = 35,					//与好友一起跳舞
        EQuest_Complete_FinishBranchQuest = 36,					//完成支线任务个数
        EQuest_Complete_Equip = 37,								//穿戴装扮
        EQuest_Complete_GetItemType = 38,						//获得某类道具
        EQuest_Complete_Max = 39,
    };

    /// <summary>
    /// Four values, 0 to 3.
    /// </summary>
    public enum EQuickEnterRoomRes : byte
    {
        EQuickEnterRoomRes_Success = 0,
        EQuickEnterRoomRes_InRoom = 1,
        EQuickEnterRoomRes_NotSupport = 2,
        EQuickEnterRoomRes_NoEmptyRoom = 3,
    };

    /// <summary>
    /// Three values, 0 to 2.
    /// </summary>
    public enum EQuitRoomRes : byte
    {
        EQuitRoomRes_Success = 0,
        EQuitRoomRes_NotInRoom = 1,
        EQuitRoomRes_InDancing = 2,
    };

    /// <summary>
    /// None = 0 marks no ranking; the real rank types run 1 to 5 and Max = 6.
    /// </summary>
    public enum ERankType : byte
    {
        None = 0,
        ERankDataType_Gem = 1,
        ERankDataType_Exp = 2,
        ERankDataType_Popularity  = 3,
        ERankDataType_Wealth = 4,
        ERankDataType_BigHorn = 5,
        ERankDataType_Max = 6,
    };

    /// <summary>
    /// Five values, 0 to 4, with NotAllReady the last failure.
    /// </summary>
    public enum ERequestToStartRes : byte
    {
        ERequestToStartRes_Success = 0,
        ERequestToStartRes_NotInRoom = 1,
        ERequestToStartRes_NoPrivilege = 2,
        ERequestToStartRes_InDancing = 3,
        ERequestToStartRes_NotAllReady = 4,
    };

    /// <summary>
    /// Lobby is 0, so a zero-initialised value means lobby. Max = 3 is one past Global.
    /// </summary>
    public enum ERoomInviteType : byte
    {
        ERoomInviteType_Lobby = 0,
        ERoomInviteType_Friend = 1,
        ERoomInviteType_Global = 2,
        ERoomInviteType_Max = 3,
    };

    /// <summary>
    /// Walk is 0, so a default value reads as walking. Max = 4 is one past Sprite.
    /// </summary>
    public enum ERoomMoveType : byte
    {
        ERoomMoveType_Walk = 0,
        ERoomMoveType_DriveCar = 1,
        ERoomMoveType_Fly = 2,
        ERoomMoveType_Sprite = 3,
        ERoomMoveType_Max = 4,
    };

    /// <summary>
    /// Only two destinations, Lobby (0) and World (1), with no Max entry.
    /// </summary>
    public enum ERoomQuitTo : byte
    {
        ERoomQuitTo_Lobby = 0,
        ERoomQuitTo_World = 1,
    };

    /// <summary>
    /// Nine reasons, 0 to 8. Active is 0, so a default value reads as Active.
    /// </summary>
    public enum ERoomQuitType : byte
    {
        ERoomQuitType_Active = 0,
        ERoomQuitType_SwitchRoom = 1,
        ERoomQuitType_Logout = 2,
        ERoomQuitType_HostKick = 3,
        ERoomQuitType_RoomDestroy = 4,
        ERoomQuitType_DancingKick = 5,
        ERoomQuitType_WeddingCancelled = 6,
        ERoomQuitType_QuitDanceGroup = 7,
        ERoomQuitType_DanceGroupDismiss = 8,
    };

    /// <summary>
    /// None (0) and Max (5) bracket the four real states, 1 to 4.
    /// </summary>
    public enum ERoomRoleState : byte
    {
        ERoomRoleState_None = 0,
        ERoomRoleState_Wait = 1,
        ERoomRoleState_Ready = 2,
        ERoomRoleState_Busy = 3,
        ERoomRoleState_Playing = 4,
        ERoomRoleState_Max = 5,
    };

    /// <summary>
    /// Two ranges of values: 1 to 6 and 50 to 52, with 7 to 49 unnamed. Max = 53 is one past the
    /// highest value, not the number of types; there are nine besides None.
    /// </summary>
    public enum ERoomType : byte
    {
        ERoomType_None = 0,
        ERoomType_Common = 1,
        ERoomType_SignStar = 2,
        ERoomType_Sprite = 3,
        ERoomType_Perform = 4,
        ERoomType_Wedding = 5,
        ERoomType_IdolWeedOut = 6,		// 选秀房间 	
        ERoomType_DanceGroup = 50,
        ERoomType_IdolChampion = 51,	// 选秀冠军房间
        ERoomType_IdolNotice = 52,	// 明星报名房间
        ERoomType_Max = 53,
    };

    /// <summary>
    /// Modes 0 to 3, with Max = 4 one past Destiny.
    /// </summary>
    public enum ESpriteCatchMode : byte
    {
        ESpriteCatchMode_SlotMachine = 0,
        ESpriteCatchMode_SportsMeeting = 1,
        ESpriteCatchMode_Test = 2,
        ESpriteCatchMode_Destiny = 3,
        ESpriteCatchMode_Max = 4,
    };

    /// <summary>
    /// Six values, 0 to 5.
    /// </summary>
    public enum ESpriteCatchRes : byte
    {
        ESpriteCatchRes_Success = 0,
        ESpriteCatchRes_NotInSpriteRoom = 1,
        ESpriteCatchRes_NoRefreshPoint = 2,
        ESpriteCatchRes_InFighting = 3,
        ESpriteCatchRes_InCatching = 4,
        ESpriteCatchRes_NoItem = 5,
    };

    /// <summary>
    /// The five sprite-catching result enums that follow all share NotInCatching = 1 and
    /// WrongCatchMode = 2, except ESpriteChangeCarriedRes and ESpriteChangeNameRes, which follow a
    /// different pattern. NoCount and NotEnoughMoney move from enum to enum: 4 and 5 here and in
    /// OpenBox, 5 and 6 in DestinyRandom, and 3 and 4 in SlotMachine and SportsMeeting.
    /// </summary>
    public enum ESpriteChallengeWitchRes : byte
    {
        ESpriteChallengeWitchRes_Success = 0,
        ESpriteChallengeWitchRes_NotInCatching = 1,
        ESpriteChallengeWitchRes_WrongCatchMode = 2,
        ESpriteChallengeWitchRes_IsWin = 3,
        ESpriteChallengeWitchRes_NoCount = 4,
        ESpriteChallengeWitchRes_NotEnoughMoney = 5,
    };

    /// <summary>
    /// Only two values, Success (0) and NotFoundSprite (1).
    /// </summary>
    public enum ESpriteChangeCarriedRes : byte
    {
        ESpriteChangeCarriedRes_Success = 0,
        ESpriteChangeCarriedRes_NotFoundSprite = 1,
    };

    /// <summary>
    /// Four values; InCD (3) is the highest.
    /// </summary>
    public enum ESpriteChangeNameRes : byte
    {
        ESpriteChangeNameRes_Success = 0,
        ESpriteChangeNameRes_EmptyName = 1,
        ESpriteChangeNameRes_NotFoundSprite = 2,
        ESpriteChangeNameRes_InCD = 3,
    };

    /// <summary>
    /// IsWin (3) in the enum above and NotWin (3) here share the same value.
    /// </summary>
    public enum ESpriteDestinyOpenBoxRes : byte
    {
        ESpriteDestinyOpenBoxRes_Success = 0,
        ESpriteDestinyOpenBoxRes_NotInCatching = 1,
        ESpriteDestinyOpenBoxRes_WrongCatchMode = 2,
        ESpriteDestinyOpenBoxRes_NotWin = 3,
        ESpriteDestinyOpenBoxRes_NoCount = 4,
        ESpriteDestinyOpenBoxRes_NotEnoughMoney = 5,
    };

    /// <summary>
    /// Seven values, 0 to 6; IsAlreadyAngel and WrongState take 3 and 4, which pushes the cost
    /// failures up to 5 and 6.
    /// </summary>
    public enum ESpriteDestinyRandomRes : byte
    {
        ESpriteDestinyRandomRes_Success = 0,
        ESpriteDestinyRandomRes_NotInCatching = 1,
        ESpriteDestinyRandomRes_WrongCatchMode = 2,
        ESpriteDestinyRandomRes_IsAlreadyAngel = 3,
        ESpriteDestinyRandomRes_WrongState = 4,
        ESpriteDestinyRandomRes_NoCount = 5,
        ESpriteDestinyRandomRes_NotEnoughMoney = 6,
    };

    /// <summary>
    /// Five values, 0 to 4, with no state-specific failure between the mode check and the cost
    /// checks.
    /// </summary>
    public enum ESpriteDoSlotMachineRes : byte
    {
        ESpriteDoSlotMachineRes_Success = 0,
        ESpriteDoSlotMachineRes_NotInCatching = 1,
        ESpriteDoSlotMachineRes_WrongCatchMode = 2,
        ESpriteDoSlotMachineRes_NoCount = 3,
        ESpriteDoSlotMachineRes_NotEnoughMoney = 4,
    };

    /// <summary>
    /// Same layout as ESpriteDoSlotMachineRes, value for value, 0 to 4.
    /// </summary>
    public enum ESpriteDoSportsMeetingRes : byte
    {
        ESpriteDoSportsMeetingRes_Success = 0,
        ESpriteDoSportsMeetingRes_NotInCatching = 1,
        ESpriteDoSportsMeetingRes_WrongCatchMode = 2,
        ESpriteDoSportsMeetingRes_NoCount = 3,
        ESpriteDoSportsMeetingRes_NotEnoughMoney = 4,
    };
}
