/*
 * Defines the client-side messages for the team (战队) feature. Request classes hold fields that
 * doEncode writes into a NetWriteBuffer. Server reply and push classes are built empty by a static
 * CreateMsg and then filled by doDecode reading a NetReadBuffer. CreateMsg has the parameterless
 * form that a processer registers with msgMap.AddMsgConstructer, as FriendMsgProcesser does for
 * friend messages. Each encode and decode goes through its fields in a fixed order, and that order
 * has to match the other side's layout because nothing on the wire names the fields. Every
 * doDecode here returns true, so a short or malformed payload is not reported through the return
 * value.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    #region 推送
    /// <summary>
    /// 推送战队基础信息 
    /// </summary>
    public class GameMsg_S2C_Idol_UpdateBaseInfo : GameMsgBase{

        /// <summary>
        /// Holds the decoded team base data. doDecode assigns a new IdolBaseInfo on every call, so
        /// a reference taken before a decode keeps pointing at the old object.
        /// </summary>
        public IdolBaseInfo baseInfo;
        public GameMsg_S2C_Idol_UpdateBaseInfo()
            : base(GameMsgType.MSG_S2C_Idol_UpdateBaseInfo)
        {
        }
        /// <summary>
        /// Parameterless factory in the MsgMap.MsgConstruct form, so a message map can build an
        /// empty instance before doDecode fills it.
        /// </summary>
        public static GameMsg_S2C_Idol_UpdateBaseInfo CreateMsg()
        {
            return new GameMsg_S2C_Idol_UpdateBaseInfo();
        }

        /// <summary>
        /// The whole payload belongs to IdolBaseInfo: it is created first, then reads from DataIn
        /// itself, and nothing else is read here.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            baseInfo = new IdolBaseInfo();
            baseInfo.doDecode(DataIn);
            return true;
        }
    }

    /// <summary>
    /// 同步角色的战队信息
    /// </summary>
    public class GameMsg_S2C_Idol_SyncRoleInfo : GameMsgBase
    {
        /// <summary>
        /// Replaced by a new IdolRoleInfo on each decode, in the same way as baseInfo in the
        /// base-info push.
        /// </summary>
        public IdolRoleInfo roleInfo;
        public GameMsg_S2C_Idol_SyncRoleInfo() : base(GameMsgType.MSG_S2C_Idol_SyncRoleInfo)
        {
        }

        public static GameMsg_S2C_Idol_SyncRoleInfo CreateMsg()
        {
            return new GameMsg_S2C_Idol_SyncRoleInfo();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Allocates first so IdolRoleInfo.doDecode can read the entire payload into it; any
            // result its doDecode gives is not used, and true is returned regardless.
            roleInfo = new IdolRoleInfo();
            roleInfo.doDecode(DataIn);
            return true;
        }
    }

    /// <summary>
    /// 同步战队信息
    /// </summary>
    public class GameMsg_S2C_Idol_SyncGroupInfo : GameMsgBase{

        /// <summary>
        /// Like the other push classes, this field is reassigned on every decode rather than
        /// updated in place.
        /// </summary>
        public IdolGroupInfo groupInfo;

        public GameMsg_S2C_Idol_SyncGroupInfo() : base(GameMsgType.MSG_S2C_Idol_SyncGroupInfo)
        {
        }

        public static GameMsg_S2C_Idol_SyncGroupInfo CreateMsg()
        {
            return new GameMsg_S2C_Idol_SyncGroupInfo();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The group record owns the whole payload; this method adds no fields of its own
            // before or after it.
            groupInfo = new IdolGroupInfo();
            groupInfo.doDecode(DataIn);
            return true;
        }
    }
    #endregion

    #region 获取战队列表

    /// <summary>
    ///客户端发起获取{type}类型战队列表请求
    /// </summary>
    public class GameMsg_C2S_Idol_GetList : GameMsgBase{


        public UInt16 pageNum;
        public EIdolGroupSearchType type;
        public bool isIncludeMine;

        public GameMsg_C2S_Idol_GetList()
            : base(GameMsgType.MSG_C2S_Idol_GetList)
        {
        }
        /// <summary>
        /// Writes pageNum as an unsigned short, then type narrowed to a single byte, then
        /// isIncludeMine. The enum is cast to byte, so only values up to 255 keep their meaning,
        /// and the receiver has to read the three fields in this same order.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(pageNum);
            DataOut.PutByte((byte)type);
            DataOut.PutBool(isIncludeMine);

            return true;
        }
    }

    /// <summary>
    /// 服务器返回{type}类型战队列表
    /// </summary>
    ///
    public class GameMsg_S2C_Idol_GetListRes : GameMsgBase
    {
        public UInt16 pageNum;
        public EIdolGroupSearchType type;
        public uint allCount;

        /// <summary>
        /// Created with the object and only appended to by doDecode. Decoding the same instance
        /// twice would add the second page's entries after the first instead of replacing them.
        /// </summary>
        public List<IdolGroupListInfo> groupList = new List<IdolGroupListInfo>();

        public GameMsg_S2C_Idol_GetListRes() : base(GameMsgType.MSG_S2C_Idol_GetListRes)
        {
        }

        public static GameMsg_S2C_Idol_GetListRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_GetListRes();
        }


        /// <summary>
        /// Reads the header (page number, one-byte type, uint allCount), then a UInt16 entry count
        /// followed by that many IdolGroupListInfo records. Only cnt drives the loop; allCount is
        /// just stored. For example, cnt = 3 decodes three records in order and leaves groupList
        /// with three entries, whatever allCount holds.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            pageNum= DataIn.GetUShort();
            type = (EIdolGroupSearchType)DataIn.GetByte();
            allCount = DataIn.GetUInt();

            UInt16 cnt = DataIn.GetUShort();
            for (UInt16 i = 0; i < cnt; i++)
            {
                IdolGroupListInfo group = new IdolGroupListInfo();
                group.doDecode(DataIn);
                groupList.Add(group);
            }
            return true;
        }
    }


    /// <summary>
    /// 搜索战队
    /// </summary>

    public class GameMsg_C2S_Idol_SearchGroup : GameMsgBase{

        public uint groupId;


        public GameMsg_C2S_Idol_SearchGroup()
            : base(GameMsgType.MSG_C2S_Idol_SearchGroup)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The group id is the entire request payload.
            DataOut.PutUInt(groupId);

            return true;
        }


    }

    /// <summary>
    /// Reply to a group search: a found flag, followed by a group record only when that flag is
    /// set.
    /// </summary>
    public class GameMsg_S2C_Idol_SearchGroupRes : GameMsgBase{

        public bool isFind;
        public IdolGroupListInfo groupListInfo;


        public GameMsg_S2C_Idol_SearchGroupRes() : base(GameMsgType.MSG_S2C_Idol_SearchGroupRes)
        {
        }

        public static GameMsg_S2C_Idol_SearchGroupRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_SearchGroupRes();
        }


        /// <summary>
        /// isFind gates the rest of the payload. When it is false nothing more is read and
        /// groupListInfo keeps its previous value, which is null for an instance from CreateMsg, so
        /// a handler has to test isFind before touching the record.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            isFind = DataIn.GetBool();
            if (isFind)
            {
                groupListInfo = new IdolGroupListInfo();
                groupListInfo.doDecode(DataIn);
            }
            return true;
        }
    }
    #endregion

    #region 申请队伍
    /// <summary>
    /// 客户端发起申请指定队伍
    /// </summary>
    public class GameMsg_C2S_Idol_Apply : GameMsgBase {

        public uint groupId; 

        public GameMsg_C2S_Idol_Apply()
            : base(GameMsgType.MSG_C2S_Idol_Apply)
        {
        }

        /// <summary>
        /// Payload is only the id of the group being applied to.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(groupId);
            return true;
        }
    }

    /// 服务器返回客户端发起申请指定队伍结果
    public class GameMsg_S2C_Idol_ApplyRes :GameMsgBase {

        public uint code;
        public uint groupId;

        public GameMsg_S2C_Idol_ApplyRes() : base(GameMsgType.MSG_S2C_Idol_ApplyRes)
        {
        }

        public static GameMsg_S2C_Idol_ApplyRes CreateMsg()
        {
            return new  GameMsg_S2C_Idol_ApplyRes();
        }

        /// <summary>
        /// Reads code before groupId; swapping these two reads would put the result code into
        /// groupId.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            code =DataIn.GetUInt();
            groupId = DataIn.GetUInt();
            return true;
        }
    }


    /// <summary>
    /// 批量申请
    /// </summary>
    public class GameMsg_C2S_Idol_AutoApply : GameMsgBase{

        /// <summary>
        /// Has no fields and no doEncode override, so the request consists of its message type
        /// alone.
        /// </summary>
        public GameMsg_C2S_Idol_AutoApply() : base(GameMsgType.MSG_C2S_Idol_AutoApply)
        {
        }

    }

    public class GameMsg_S2C_Idol_AutoApplyRes : GameMsgBase{

        public uint code;
        /// <summary>
        /// Filled by doDecode through appends and never cleared.
        /// </summary>
        public List<uint> groupIdList = new List<uint>();

        public GameMsg_S2C_Idol_AutoApplyRes() : base(GameMsgType.MSG_S2C_Idol_AutoApplyRes)
        {
        }

        public static GameMsg_S2C_Idol_AutoApplyRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_AutoApplyRes();
        }

        /// <summary>
        /// Layout is a uint code, a UInt16 count, then count uint group ids. With count 2 it makes
        /// two GetUInt calls and groupIdList gains two ids; a count of 0 leaves the list empty.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            code = DataIn.GetUInt();
            UInt16 cnt = DataIn.GetUShort();
            for (int i = 0; i < cnt; ++i)
            {
                groupIdList.Add(DataIn.GetUInt());
            }
            return true;
        }
    }

    /// <summary>
    /// 客户端取消申请指定的群
    /// </summary>
    public class GameMsg_C2S_Idol_CancelApply : GameMsgBase{

        public uint groupId;

        #region Override Method

        public GameMsg_C2S_Idol_CancelApply() : base(GameMsgType.MSG_C2S_Idol_CancelApply)
        {
        }

        /// <summary>
        /// Same one-field layout as the apply request: just the group id.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(groupId);
            return true;
        }
        #endregion
    }

    /// 服务器返回客户端取消申请指定群的结果
    public class GameMsg_S2C_Idol_CancelApplyRes : GameMsgBase{

        public uint code;
        public uint groupId;

        public GameMsg_S2C_Idol_CancelApplyRes() : base(GameMsgType.MSG_S2C_Idol_CancelApplyRes)
        {
        }

        public static GameMsg_S2C_Idol_CancelApplyRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_CancelApplyRes();
        }

        /// <summary>
        /// Same code-then-groupId order as the apply reply.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            code = DataIn.GetUInt();
            groupId = DataIn.GetUInt();
            return true;
        }
    }
    #endregion
    #region 创建战队
    /// 客户端请求创建战队
    public class GameMsg_C2S_Idol_Create : GameMsgBase{

       public string  groupName;
        public GameMsg_C2S_Idol_Create() : base(GameMsgType.MSG_C2S_Idol_Create)
        {
        }

        /// <summary>
        /// The name is the only payload and is written with PutString, with no length or content
        /// check before it.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(groupName);
            return true;
        }

    }

    public class GameMsg_S2C_Idol_CreateRes :GameMsgBase {

        public uint code;

        public static GameMsg_S2C_Idol_CreateRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_CreateRes();
        }

        public GameMsg_S2C_Idol_CreateRes() : base(GameMsgType.MSG_S2C_Idol_CreateRes)
        {
        }

        /// <summary>
        /// The reply holds only a result code.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            code = DataIn.GetUInt();
            return true;
        }
    }
    #endregion

    #region 战队队徽
    /// <summary>
    /// 客户端发起修改战队队徽()
    /// </summary>
    public class GameMsg_C2S_Idol_ChangedLogo : GameMsgBase
    {
       public bool isCustom;

        public GameMsg_C2S_Idol_ChangedLogo()
            : base(GameMsgType.MSG_C2S_Idol_ChangedLogo)
        {
        }

        /// <summary>
        /// Sends only the isCustom flag; no logo image or logo id is part of this message.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutBool(isCustom);
            return true;
        }
    }

    #endregion

    #region 战队重命名
    ///客户端发起战队重命名请求
    public class GameMsg_C2S_Idol_Rename : GameMsgBase
    {
        public string newName;

        public GameMsg_C2S_Idol_Rename() : base(GameMsgType.MSG_C2S_Idol_Rename)
        {
        }

        /// <summary>
        /// Sends only the requested name. The reply carries a code first and then a name read with
        /// GetPerfixString.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(newName);
            return true;
        }
    }

    /// 服务器返回战队重命名请求结果
    public class GameMsg_S2C_Idol_RenameRes : GameMsgBase{

        public uint code;
        public string newName;

        public GameMsg_S2C_Idol_RenameRes() : base(GameMsgType.MSG_S2C_Idol_RenameRes)
        {
        }

        public static GameMsg_S2C_Idol_RenameRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_RenameRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            code = DataIn.GetUInt();
            newName = DataIn.GetPerfixString();
            return true;
        }
    }

    /// 通知战队被重命名了
    public class GameMsg_S2C_Idol_NotifyRename : GameMsgBase{

        public string newName;

        public GameMsg_S2C_Idol_NotifyRename() : base(GameMsgType.MSG_S2C_Idol_NotifyRename)
        {
        }

        public static GameMsg_S2C_Idol_NotifyRename CreateMsg()
        {
            return new GameMsg_S2C_Idol_NotifyRename();
        }

        /// <summary>
        /// The push carries only the new name, with no code in front of it, unlike the rename
        /// reply.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            newName = DataIn.GetPerfixString();
            return true;
        }
    }
    #endregion
    #region 队长转让
    /// 客户端发起队长转让
    public class GameMsg_C2S_Idol_ChangeLeader : GameMsgBase{

       public uint newLeaderId;
        public GameMsg_C2S_Idol_ChangeLeader()
            : base(GameMsgType.MSG_C2S_Idol_ChangeLeader)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Payload is just the id of the chosen new leader.
            DataOut.PutUInt(newLeaderId);
            return true;
        }
    }

    /// 服务器返回客户端队长转让结果
    public class GameMsg_S2C_Idol_ChangeLeaderRes : GameMsgBase{

        public uint code;
        public uint newLeaderId;

        public GameMsg_S2C_Idol_ChangeLeaderRes() : base(GameMsgType.MSG_S2C_Idol_ChangeLeaderRes)
        {
        }

        public static GameMsg_S2C_Idol_ChangeLeaderRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_ChangeLeaderRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            code = DataIn.GetUInt();
            // Reads code first, then newLeaderId, both as uint.
            newLeaderId= DataIn.GetUInt();
            return true;
        }
    }

    /// 通知战队成员队长发生了转移
    public class GameMsg_S2C_Idol_NotifyChangeLeader : GameMsgBase{

        public uint oldLeaderId;
        public uint newLeaderId;

        public GameMsg_S2C_Idol_NotifyChangeLeader() : base(GameMsgType.MSG_S2C_Idol_NotifyChangeLeader)
        {
        }

        public static GameMsg_S2C_Idol_NotifyChangeLeader CreateMsg()
        {
            return new GameMsg_S2C_Idol_NotifyChangeLeader();
        }

        /// <summary>
        /// Reads newLeaderId before oldLeaderId, the reverse of the field declarations. Keeping
        /// this order is what puts each id in the right field.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            newLeaderId = DataIn.GetUInt();
            oldLeaderId = DataIn.GetUInt();
            return true;
        }
    }
    #endregion

    #region 解散战队
    ///客户端发起解散战队
    public class GameMsg_C2S_Idol_Dismiss : GameMsgBase{
        /// <summary>
        /// Has no fields and no doEncode of its own, so the request is only its type.
        /// </summary>
        public GameMsg_C2S_Idol_Dismiss() : base(GameMsgType.MSG_C2S_Idol_Dismiss)
        {
        }
    }
    public class GameMsg_S2C_Idol_DismissRes : GameMsgBase{

        public uint code;

        /// 解散战队回应
        public GameMsg_S2C_Idol_DismissRes() : base(GameMsgType.MSG_S2C_Idol_DismissRes)
        {
        }

        public static GameMsg_S2C_Idol_DismissRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_DismissRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The result code is the entire content of the reply.
            code = DataIn.GetUInt();
            return true;
        }
    }
    /// 通知战队成员战队被解散了
    public class GameMsg_S2C_Idol_NotifyDismiss : GameMsgBase{

        public GameMsg_S2C_Idol_NotifyDismiss() : base(GameMsgType.MSG_S2C_Idol_NotifyDismiss)
        {
        }

        /// <summary>
        /// Reads nothing at all: the arrival of this type is the whole notification, and the method
        /// still returns true.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public static GameMsg_S2C_Idol_NotifyDismiss CreateMsg()
        {
            return new GameMsg_S2C_Idol_NotifyDismiss();
        }
    }
    #endregion

    #region 踢成员
    /// 客户端发起踢成员
    public class GameMsg_C2S_Idol_KickMember : GameMsgBase{

        public uint roleId;

        public GameMsg_C2S_Idol_KickMember()
            : base(GameMsgType.MSG_C2S_Idol_KickMember)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Sends the role id of the member to remove, as a uint.
            DataOut.PutUInt(roleId);
            return true;
        }
    }
    #endregion
}
