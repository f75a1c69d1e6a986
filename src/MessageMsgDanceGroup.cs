/*
 * These classes define the dance group network messages. Client-to-server requests override
 * doEncode to write their public fields into a NetWriteBuffer. Server-to-client replies and
 * notifications override doDecode to read fields from a NetReadBuffer, and each offers a static
 * CreateMsg factory. Every constructor passes its own GameMsgType to GameMsgBase, so the type
 * value is what pairs a class with its wire message. Reads and writes go strictly in field order
 * with no tags, so the order in each method must match the peer's layout. Lists are sent as a
 * count followed by that many elements read back to back.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    // 发向跨服集群的邮件
    public class GameMsg_S2C_DanceGroup_SendMailRes : GameMsgBase
    {
        /// <summary>
        /// Result code read from the reply; it stays 0 until doDecode runs.
        /// </summary>
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_SendMailRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_SendMailRes)
        {
        }

        /// <summary>
        /// Reads a single uint into m_nMsgCode and returns true without checking how many bytes
        /// remain in the buffer.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        /// <summary>
        /// Returns a new instance typed as GameMsgBase with every field at its default; the fields
        /// are filled only when doDecode is later called on it.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_SendMailRes();
        }
    }

    // 分配舞团职位
    public class GameMsg_C2S_DanceGroup_AssignTitle : GameMsgBase
    {
        public uint m_nRoleId = 0;                                  // 目标角色id
        public uint m_nTitleId = 0;                                 // 职位id

        public GameMsg_C2S_DanceGroup_AssignTitle()
            : base(GameMsgType.MSG_C2S_DanceGroup_AssignTitle)
        {
        }

        /// <summary>
        /// Writes the role id before the title id. The server reads them positionally, so swapping
        /// these two lines would swap their meaning on the other side.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nRoleId);
            DataOut.PutUInt(m_nTitleId);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_AssignTitleRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_AssignTitleRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_AssignTitleRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_AssignTitleRes();
        }
    }

    // 通知职位分配
    public class GameMsg_S2C_DanceGroup_NotifyAssignTitle : GameMsgBase
    {
        public uint m_nRoleID = 0;
        public uint m_nTitleID = 0;
        /// <summary>
        /// Sent as one byte, so the level is limited to 0 to 255.
        /// </summary>
        public byte m_nTitleLevel = 0;

        public GameMsg_S2C_DanceGroup_NotifyAssignTitle()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyAssignTitle)
        {
        }

        /// <summary>
        /// Reads three fields in a fixed order: role id (uint), title id (uint), then title level
        /// (byte). This order must match the sender.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_nTitleID = DataIn.GetUInt();
            m_nTitleLevel = DataIn.GetByte();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyAssignTitle();
        }
    }

    // 开除舞团成员
    public class GameMsg_C2S_DanceGroup_KickMember : GameMsgBase
    {
        public uint m_nKickedRoleID = 0;

        public GameMsg_C2S_DanceGroup_KickMember()
            : base(GameMsgType.MSG_C2S_DanceGroup_KickMember)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The kicked role id is the only field in the request body.
            DataOut.PutUInt(m_nKickedRoleID);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_KickMemberRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_KickMemberRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_KickMemberRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_KickMemberRes();
        }
    }

    // 获取申请列表
    public class GameMsg_C2S_DanceGroup_GetApplyList : GameMsgBase
    {
        /// <summary>
        /// This request has no fields. The message type given to the base constructor is all it
        /// carries.
        /// </summary>
        public GameMsg_C2S_DanceGroup_GetApplyList()
            : base(GameMsgType.MSG_C2S_DanceGroup_GetApplyList)
        {
        }

        /// <summary>
        /// Writes nothing and returns true, so the request body is empty.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_GetApplyListRes : GameMsgBase
    {
        /// <summary>
        /// Created empty at construction. doDecode appends to it and never clears it, so decoding
        /// twice into the same instance would list every entry twice.
        /// </summary>
        public List<DanceGroupApplyInfo> m_listInfo = new List<DanceGroupApplyInfo>();

        public GameMsg_S2C_DanceGroup_GetApplyListRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_GetApplyListRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The count is an unsigned 16-bit value, from 0 to 65535. Each DanceGroupApplyInfo
            // reads its own fields from the same buffer, so the entries must sit back to back. For
            // example, a count of 2 gives two doDecode calls in a row; a count of 0 leaves the
            // list empty.
            ushort len = DataIn.GetUShort();
            for (int i = 0; i < len; ++i)
            {
                DanceGroupApplyInfo e = new DanceGroupApplyInfo();
                e.doDecode(DataIn);
                m_listInfo.Add(e);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_GetApplyListRes();
        }
    }

    // 处理申请
    public class GameMsg_C2S_DanceGroup_ReplyApply : GameMsgBase 
    {
        /// <summary>
        /// Encoded ahead of the role id; false by default.
        /// </summary>
        public bool m_bAllow = false;
        public uint m_nRoleID = 0;                      // 申请者角色id

        public GameMsg_C2S_DanceGroup_ReplyApply()
            : base(GameMsgType.MSG_C2S_DanceGroup_ReplyApply)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Writes the bool first and the uint second. The reply class for this request reads
            // its own fields in a different order.
            DataOut.PutBool(m_bAllow);
            DataOut.PutUInt(m_nRoleID);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_ReplyApplyRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public uint m_nRemoveRoleId = 0;                // 领取其他舞团邀请，需要删除的角色Id

        public GameMsg_S2C_DanceGroup_ReplyApplyRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_ReplyApplyRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Reads the message code first and then the role id to remove.
            m_nMsgCode = DataIn.GetUInt();
            m_nRemoveRoleId = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_ReplyApplyRes();
        }
    }

    // 批量处理申请
    public class GameMsg_C2S_DanceGroup_BatchReplyApply : GameMsgBase
    {
        /// <summary>
        /// Unlike ReplyApply, this request carries only the allow flag and no role id.
        /// </summary>
        public bool m_bAllow = false;

        public GameMsg_C2S_DanceGroup_BatchReplyApply()
            : base(GameMsgType.MSG_C2S_DanceGroup_BatchReplyApply)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Writes the allow flag as the whole body.
            DataOut.PutBool(m_bAllow);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_BatchReplyApplyRes : GameMsgBase
    {
        /// <summary>
        /// Has no initializer, so it is false until doDecode sets it.
        /// </summary>
        public bool m_bAllow;
        public uint m_nMsgCode = 0;
        public List<uint> m_listRemoveRole = new List<uint>();              // 领取其他舞团邀请，需要删除的角色Id

        public GameMsg_S2C_DanceGroup_BatchReplyApplyRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_BatchReplyApplyRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The reply layout is message code, allow flag, 16-bit count, then that many uint role
            // ids. The flag sits between the code and the list, so it must be read here before the
            // count.
            m_nMsgCode = DataIn.GetUInt();

            m_bAllow = DataIn.GetBool();

            // For example, a count of 3 appends the next three uints in order. A count of 0 reads
            // nothing more and leaves m_listRemoveRole empty.
            ushort len = DataIn.GetUShort();
            for (int i = 0; i < len; ++i)
            {
                m_listRemoveRole.Add(DataIn.GetUInt());
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_BatchReplyApplyRes();
        }
    }

    // 通知申请失效
    public class GameMsg_S2C_DanceGroup_NotifyApplyInvalid : GameMsgBase
    {
        public uint m_nDanceGroupID = 0;

        public GameMsg_S2C_DanceGroup_NotifyApplyInvalid()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyApplyInvalid)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nDanceGroupID = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyApplyInvalid();
        }
    }

    // 更新成员信息
    public class GameMsg_S2C_DanceGroup_UpdateMemberInfo : GameMsgBase
    {
        public uint m_nRoleID = 0;
        /// <summary>
        /// Strings start as empty rather than null, so reading them before decoding is possible.
        /// </summary>
        public string m_strName = "";
        public ushort m_nLevel = 0;
        public byte m_nVIPLevel = 0;
        public bool m_bOnline = false;
        public uint m_nOfflineTime = 0;
        public string m_strCity = "";

        public GameMsg_S2C_DanceGroup_UpdateMemberInfo()
            : base(GameMsgType.MSG_S2C_DanceGroup_UpdateMemberInfo)
        {
        }

        /// <summary>
        /// Reads seven fields in this order: role id, name, level (ushort), VIP level (byte),
        /// online flag, offline time (uint), city. The two strings are read with GetPerfixString,
        /// at the second and last positions.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_strName = DataIn.GetPerfixString();
            m_nLevel = DataIn.GetUShort();
            m_nVIPLevel = DataIn.GetByte();
            m_bOnline = DataIn.GetBool();
            m_nOfflineTime = DataIn.GetUInt();
            m_strCity = DataIn.GetPerfixString();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_UpdateMemberInfo();
        }
    }

    // 通知成员加入
    public class GameMsg_S2C_DanceGroup_NotifyMemberIn : GameMsgBase
    {
        /// <summary>
        /// Allocated once at construction; doDecode fills this same object in place rather than
        /// replacing it.
        /// </summary>
        public DanceGroupMember m_member = new DanceGroupMember();

        public GameMsg_S2C_DanceGroup_NotifyMemberIn()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberIn)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Hands the whole payload to DanceGroupMember.doDecode, so the member layout is
            // defined entirely by that type.
            m_member.doDecode(DataIn);

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyMemberIn();
        }
    }

    // 通知成员退出
    public class GameMsg_S2C_DanceGroup_NotifyMemberOut : GameMsgBase
    {
        public uint m_nRoleID = 0;
        /// <summary>
        /// Read right after the departing role id; the two ids are told apart only by their order.
        /// </summary>
        public uint m_nKickerRoleID = 0;

        public GameMsg_S2C_DanceGroup_NotifyMemberOut()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyMemberOut)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_nKickerRoleID = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyMemberOut();
        }
    }

    // 通知舞团贡献重置
    public class GameMsg_S2C_DanceGroup_NotifyResetContribute : GameMsgBase
    {
        public GameMsg_S2C_DanceGroup_NotifyResetContribute()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyResetContribute)
        {
        }

        /// <summary>
        /// The notification has no body. Nothing is read, and success is reported at once.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyResetContribute();
        }
    }

    // 获取申请设置
    public class GameMsg_C2S_DanceGroup_GetApplySetting : GameMsgBase
    {
        /// <summary>
        /// Another field-less request; only its message type is sent.
        /// </summary>
        public GameMsg_C2S_DanceGroup_GetApplySetting()
            : base(GameMsgType.MSG_C2S_DanceGroup_GetApplySetting)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_GetApplySettingRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;
        /// <summary>
        /// Apply type travels as one byte.
        /// </summary>
        public byte m_nApplyType = 0;
        /// <summary>
        /// Apply level travels as an unsigned 16-bit value.
        /// </summary>
        public ushort m_nApplyLevel = 0;

        public GameMsg_S2C_DanceGroup_GetApplySettingRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_GetApplySettingRes)
        {
        }

        /// <summary>
        /// Reads the code, the type byte, then the ushort level. The type and level keep the same
        /// order that UpdateApplySetting writes.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nApplyType = DataIn.GetByte();
            m_nApplyLevel = DataIn.GetUShort();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_GetApplySettingRes();
        }
    }

    // 修改申请设置
    public class GameMsg_C2S_DanceGroup_UpdateApplySetting : GameMsgBase
    {
        public byte m_nApplyType = 0;
        public ushort m_nApplyLevel = 0;

        public GameMsg_C2S_DanceGroup_UpdateApplySetting()
            : base(GameMsgType.MSG_C2S_DanceGroup_UpdateApplySetting)
        {
        }

        /// <summary>
        /// Writes the byte type before the ushort level, matching the order GetApplySettingRes uses
        /// after its code.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nApplyType);
            DataOut.PutUShort(m_nApplyLevel);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_UpdateApplySettingRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_UpdateApplySettingRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_UpdateApplySettingRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_UpdateApplySettingRes();
        }
    }

    // 获取记录列表
    public class GameMsg_C2S_DanceGroup_GetRecordList : GameMsgBase
    {
        public GameMsg_C2S_DanceGroup_GetRecordList()
            : base(GameMsgType.MSG_C2S_DanceGroup_GetRecordList)
        {
        }

        /// <summary>
        /// Writes no fields.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_GetRecordListRes : GameMsgBase
    {
        /// <summary>
        /// Appended to during doDecode and never cleared, just like the apply list.
        /// </summary>
        public List<DanceGroupRecord> m_listRecord = new List<DanceGroupRecord>();

        public GameMsg_S2C_DanceGroup_GetRecordListRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_GetRecordListRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Unsigned 16-bit count followed by that many DanceGroupRecord entries, each of which
            // decodes itself from the shared buffer.
            ushort len = DataIn.GetUShort();
            for (int i = 0; i < len; ++i)
            {
                DanceGroupRecord e = new DanceGroupRecord();
                e.doDecode(DataIn);
                m_listRecord.Add(e);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_GetRecordListRes();
        }
    }

    // 舞团每日签到
    public class GameMsg_C2S_DanceGroup_Sign : GameMsgBase
    {
        public GameMsg_C2S_DanceGroup_Sign()
            : base(GameMsgType.MSG_C2S_DanceGroup_Sign)
        {
        }

        /// <summary>
        /// Sign-in has no parameters, so nothing is written.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_SignRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_SignRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_SignRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_SignRes();
        }
    }

    // 舞团抽奖
    public class GameMsg_C2S_DanceGroup_DrawLots : GameMsgBase
    {
        /// <summary>
        /// Written as a single byte. The class itself accepts any value from 0 to 255.
        /// </summary>
        public byte m_nCount = 0;                  // 1表示免费，10表示收费

        public GameMsg_C2S_DanceGroup_DrawLots()
            : base(GameMsgType.MSG_C2S_DanceGroup_DrawLots)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nCount);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_DrawLotsRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public List<RewardItemElem> m_listItems = new List<RewardItemElem>();

        public GameMsg_S2C_DanceGroup_DrawLotsRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_DrawLotsRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The message code comes before the item count.
            m_nMsgCode = DataIn.GetUInt();

            // Unlike the other lists here, the count is read as a signed short. A negative value
            // fails the loop test at once and leaves m_listItems empty, while a count of 10
            // decodes ten RewardItemElem entries in a row.
            short count = DataIn.GetShort();
            for (int i = 0; i < count; i++)
            {
                RewardItemElem e = new RewardItemElem();
                e.doDecode(DataIn);
                m_listItems.Add(e);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_DrawLotsRes();
        }
    }

    // 修改设施
    public class GameMsg_C2S_DanceGroup_UpdateFacility : GameMsgBase
    {
        /// <summary>
        /// Facility type sent as one byte.
        /// </summary>
        public byte m_nFacilityType = 0;
        /// <summary>
        /// The level is a byte in this request, while NotifyUpdateFacility reads its level as a
        /// ushort.
        /// </summary>
        public byte m_nLevel = 0;

        public GameMsg_C2S_DanceGroup_UpdateFacility()
            : base(GameMsgType.MSG_C2S_DanceGroup_UpdateFacility)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Type is written before level; both are single bytes.
            DataOut.PutByte(m_nFacilityType);
            DataOut.PutByte(m_nLevel);

            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_UpdateFacilityRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_UpdateFacilityRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_UpdateFacilityRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_UpdateFacilityRes();
        }
    }

    // 通知设施升级
    public class GameMsg_S2C_DanceGroup_NotifyUpdateFacility : GameMsgBase
    {
        public byte m_nFacilityType = 0;
        /// <summary>
        /// Read as a ushort, wider than the byte level in the UpdateFacility request.
        /// </summary>
        public ushort m_nLevel = 0;
        public uint m_nExp = 0;
        public uint m_nRoleID = 0;
        public ushort m_nBuild = 0;
        public uint m_nTotalBuild = 0;          // 当前设施建设总度

        public GameMsg_S2C_DanceGroup_NotifyUpdateFacility()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateFacility)
        {
        }

        /// <summary>
        /// Reads six fields in this order: type (byte), level (ushort), exp (uint), role id (uint),
        /// build (ushort), total build (uint). The widths vary, so each read must use the matching
        /// getter, or every later field is misaligned.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nFacilityType = DataIn.GetByte();
            m_nLevel = DataIn.GetUShort();
            m_nExp = DataIn.GetUInt();
            m_nRoleID = DataIn.GetUInt();
            m_nBuild = DataIn.GetUShort();
            m_nTotalBuild = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyUpdateFacility();
        }
    }

    // 退出舞团
    public class GameMsg_C2S_DanceGroup_Quit : GameMsgBase
    {
        /// <summary>
        /// Quitting needs no parameters; only the message type identifies the request.
        /// </summary>
        public GameMsg_C2S_DanceGroup_Quit()
            : base(GameMsgType.MSG_C2S_DanceGroup_Quit)
        {
        }

        /// <summary>
        /// Writes no fields.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_DanceGroup_QuitRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_QuitRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_QuitRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Reads the single result code that makes up the whole reply.
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_QuitRes();
        }
    }
}
