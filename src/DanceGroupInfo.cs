/*
 * Keeps the client's copy of one dance group and defines the messages the group system exchanges
 * with the server. DanceGroupInfo decodes the base info, then a counted title list, then a counted
 * member list, and offers lookup and edit helpers that keep those lists current: add, update,
 * remove and leader change. Each message class passes its GameMsgType to the base constructor.
 * Client-to-server requests override doEncode, and server-to-client replies override doDecode and
 * expose a static CreateMsg factory. Many replies carry only a 32-bit result code, and
 * DanceGroupListInfo is the summary row shared by the list, self-apply and search replies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// State of the player's own group. The helper methods below search and change the two lists by
    /// ID with linear scans.
    /// </summary>
    public class DanceGroupInfo
    {
        public DanceGroupBaseInfo BaseInfo = new DanceGroupBaseInfo();

        /// <summary>
        /// Title definitions, unique by m_nID as long as entries are added through AddTitle.
        /// </summary>
        public List<DanceGroupTitle> m_ListTitle = new List<DanceGroupTitle>();

        // 大社成员
        public List<DanceGroupMember> m_ListMember = new List<DanceGroupMember>();

        /// <summary>
        /// Layout: base info, a 16-bit title count followed by that many titles, then a 16-bit
        /// member count followed by that many members. Example: counts 2 and 3 read two title
        /// blocks and then three member blocks. A count of 0 reads nothing more for that list.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            // Base info comes first; the title count is the value right after its last field.
            BaseInfo.doDecode(DataIn);

            int i = 0;
            int length = 0;
            // The count is an unsigned 16-bit value, so one decode adds at most 65535 titles.
            length = DataIn.GetUShort();
            while (i < length)
            {
                DanceGroupTitle title = new DanceGroupTitle();
                title.doDecode(DataIn);

                m_ListTitle.Add(title);
                ++i;
            }

            // 初始化大社成员
            DanceGroupMember member;
            i = 0;
            // The member count follows directly after the last title block, so the title loop must
            // consume exactly its own bytes.
            length = DataIn.GetUShort();
            while (i < length)
            {
                member = new DanceGroupMember();
                member.doDecode(DataIn);

                m_ListMember.Add(member);
                ++i;
            }
        }

        /// <summary>
        /// 查询指定ID的女神是否在大社中
        /// </summary>
        public bool HasMember(UInt32 roleId)
        {
            // Scans in list order and stops at the first member with this role ID.
            foreach (var it in m_ListMember)
            {
                if (it.m_nRoleId == roleId)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the stored object itself, not a copy, so changes made through it change the list
        /// entry. Returns null when no member has that ID.
        /// </summary>
        public DanceGroupMember GetMember(UInt32 roleId)
        {
            foreach (var it in m_ListMember)
            {
                if (it.m_nRoleId == roleId)
                    return it;
            }

            return null;
        }

        /// <summary>
        /// Returns the first member whose title ID equals the leader enum value, or null if nobody
        /// holds it.
        /// </summary>
        public DanceGroupMember GetLeaderInfo()
        {
            foreach (var it in m_ListMember)
            {
                // The enum is cast to uint to compare with the stored 32-bit title ID.
                if (it.m_nTitleId == (uint)eDanceGroupTitle.E_DG_TITLE_LEADER)
                    return it;
            }

            return null;
        }

        /// <summary>
        /// Stores a copy made by Create, so later changes to the caller's object do not reach the
        /// list. Null is ignored, and so is a role ID already present, which keeps role IDs unique.
        /// </summary>
        public void AddMember(DanceGroupMember member)
        {
            if (null != member)
            {
                // 已在大社中的女神不加入
                if (!HasMember(member.m_nRoleId))
                {
                    DanceGroupMember newMember = member.Create();
                    m_ListMember.Add(newMember);
                }
            }
        }

        /// <summary>
        /// Removes the entry found by ID; an unknown ID does nothing. DanceGroupMember does not
        /// override Equals, so List.Remove matches this exact object.
        /// </summary>
        public void RemoveMemberById(UInt32 id)
        {
            DanceGroupMember member = GetMember(id);
            if (null != member)
                m_ListMember.Remove(member);
        }

        /// <summary>
        /// Returns the stored title object, or null when no title has this ID.
        /// </summary>
        public DanceGroupTitle GetTitleById(UInt32 id)
        {
            foreach (var it in m_ListTitle)
            {
                if (it.m_nID == id)
                    return it;
            }

            return null;
        }

        public bool HasTitle(UInt32 titleId)
        {
            foreach (var it in m_ListTitle)
            {
                if (it.m_nID == titleId)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a Create copy unless a title with the same ID already exists; null is ignored.
        /// </summary>
        public void AddTitle(DanceGroupTitle title)
        {
            if (null != title)
            {
                // 已有相同的头衔不添加
                if (!HasTitle(title.m_nID))
                {
                    DanceGroupTitle newTitle = title.Create();
                    m_ListTitle.Add(newTitle);
                }
            }
        }

        /// <summary>
        /// Copies the given title's fields into the stored title with the same ID, so every
        /// reference to that stored object sees the change. Null and unknown IDs are ignored.
        /// </summary>
        public void UpdateTitle(DanceGroupTitle title)
        {
            if (null != title)
            {
                if (HasTitle(title.m_nID))
                {
                    // HasTitle has just confirmed a match, so this lookup returns a non-null
                    // title.
                    DanceGroupTitle oldTitle = GetTitleById(title.m_nID);
                    oldTitle.UpdateTitle(title);
                }
            }
        }

        /// <summary>
        /// Deletes the title and moves each member who held it back to the plain member title.
        /// Example: removing title 7 gives every member whose m_nTitleId was 7 the
        /// E_DG_TITLE_MEMBER value, and other members keep theirs. If the ID is not in the title
        /// list, nothing changes, even for members that carry it.
        /// </summary>
        public void RemoveTitle(UInt32 titleId)
        {
            if (HasTitle(titleId))
            {
                DanceGroupTitle title = GetTitleById(titleId);
                if (null != title)
                    m_ListTitle.Remove(title);

                // The count is taken once; the loop only changes fields and never resizes the
                // list, so that count stays valid.
                for (int i = 0, length = m_ListMember.Count; i < length; ++i)
                {
                    if (m_ListMember[i].m_nTitleId == titleId)
                        m_ListMember[i].m_nTitleId = (uint)eDanceGroupTitle.E_DG_TITLE_MEMBER;
                }
            }
        }

        /// <summary>
        /// Demotes and then promotes, with each lookup done separately. A missing old ID still lets
        /// the new leader be set, and a missing new ID still demotes the old leader. If oldId
        /// equals newId, that member ends up as leader, because the promotion runs last.
        /// </summary>
        public void ChangeLeader(UInt32 oldId, UInt32 newId)
        {
            DanceGroupMember oldLeader = GetMember(oldId);
            if (null != oldLeader)
                oldLeader.m_nTitleId = (uint)eDanceGroupTitle.E_DG_TITLE_MEMBER;

            DanceGroupMember newLeader = GetMember(newId);
            if (null != newLeader)
                newLeader.m_nTitleId = (uint)eDanceGroupTitle.E_DG_TITLE_LEADER;
        }
    } ;

    public class DanceGroupFacilityData
    {
        public byte m_nBuildCount = 0;       // 建设次数(店里)
        public UInt32 m_nBuildTime = 0;      // 建设时间
        public UInt32 m_nSignTime = 0;       // 签到时间

        public byte m_nGrowCount = 0;        // 成长次数(摇钱树)
        public UInt32 m_nGrowTime = 0;       // 成长时间

        public byte m_nCleanCount = 0;       // 清洁次数(门口)
        public UInt32 m_nCleanTime = 0;      // 清洁时间

        /// <summary>
        /// Reads each count as one byte and each time as 32 bits, in field order.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nBuildCount = DataIn.GetByte();
            m_nBuildTime = DataIn.GetUInt();
            m_nSignTime = DataIn.GetUInt();

            m_nGrowCount = DataIn.GetByte();
            m_nGrowTime = DataIn.GetUInt();

            m_nCleanCount = DataIn.GetByte();
            m_nCleanTime = DataIn.GetUInt();
        }
    }

    /// <summary>
    /// Summary of one group as a list row, read by the list, self-apply and search replies.
    /// </summary>
    public class DanceGroupListInfo
    {
        public UInt32 m_nDanceGroupID = 0;
        public String m_strName = "";

        public String m_strLeaderName = "";
        public byte m_nLeaderSex = 0;
        public byte m_nLeaderVIPLv = 0;
        public bool m_nIsCustomPhoto = false;

        public UInt16 m_nLevel = 0;
        public UInt16 m_nTreeLv = 0;
        public UInt16 m_nSpringLv = 0;

        /// <summary>
        /// Taken directly from the wire; it is not tied to any member list on the client.
        /// </summary>
        public UInt16 m_nMemberCount = 0;

        public bool m_bCanApply = false;
        public byte m_nApplyType = 0;
        public UInt16 m_nApplyLevel = 0;

        public String m_strAnnouncement = "";

        /// <summary>
        /// Wire order: ID and name, leader name, sex, VIP level and custom-photo flag, three 16-bit
        /// levels, 16-bit member count, apply flag, apply type byte, 16-bit apply level,
        /// announcement.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nDanceGroupID = DataIn.GetUInt();
            m_strName = DataIn.GetPerfixString();

            m_strLeaderName = DataIn.GetPerfixString();
            m_nLeaderSex = DataIn.GetByte();
            m_nLeaderVIPLv = DataIn.GetByte();
            m_nIsCustomPhoto = DataIn.GetBool();

            m_nLevel = DataIn.GetUShort();
            m_nTreeLv = DataIn.GetUShort();
            m_nSpringLv = DataIn.GetUShort();

            m_nMemberCount = DataIn.GetUShort();

            m_bCanApply = DataIn.GetBool();
            m_nApplyType = DataIn.GetByte();
            m_nApplyLevel = DataIn.GetUShort();

            m_strAnnouncement = DataIn.GetPerfixString();
        }

        /// <summary>
        /// Field-by-field copy; every field is a value or an immutable string, so the copy is
        /// independent.
        /// </summary>
        public DanceGroupListInfo Clone()
        {
            DanceGroupListInfo info = new DanceGroupListInfo();
            info.m_nDanceGroupID = m_nDanceGroupID;
            info.m_strName = m_strName;
            info.m_strLeaderName = m_strLeaderName;
            info.m_nLeaderSex = m_nLeaderSex;
            info.m_nLeaderVIPLv = m_nLeaderVIPLv;
            info.m_nIsCustomPhoto = m_nIsCustomPhoto;
            info.m_nLevel = m_nLevel;
            info.m_nTreeLv = m_nTreeLv;
            info.m_nSpringLv = m_nSpringLv;
            info.m_nMemberCount = m_nMemberCount;
            info.m_bCanApply = m_bCanApply;
            info.m_nApplyType = m_nApplyType;
            info.m_nApplyLevel = m_nApplyLevel;
            info.m_strAnnouncement = m_strAnnouncement;

            return info;
        }

    } ;

    /// <summary>
    /// 大社系统
    /// </summary>
    public class GameMsg_S2C_DanceGroup_SyncInfo : GameMsgBase
    {
        /// <summary>
        /// Filled by doDecode with the full group state sent by the server.
        /// </summary>
        public DanceGroupInfo m_info = new DanceGroupInfo();

        public GameMsg_S2C_DanceGroup_SyncInfo()
            : base(GameMsgType.MSG_S2C_DanceGroup_SyncInfo)
        {	
        }

        /// <summary>
        /// Hands the whole payload to DanceGroupInfo and reports success.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_info.doDecode(DataIn);
            return true;
        }

        /// <summary>
        /// Returns an empty instance for doDecode to fill.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_SyncInfo();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_SyncFacility : GameMsgBase
    {
        public byte m_nBuildCount = 0;
        public bool m_bCanSign = false;
        public byte m_nTreeGrowCount = 0;
        public byte m_nSpringCleanCount = 0;

        public GameMsg_S2C_DanceGroup_SyncFacility()
            : base(GameMsgType.MSG_S2C_DanceGroup_SyncFacility)
        {	
		}

        /// <summary>
        /// Reads a build count byte, a sign-in flag, then the tree and spring counts as bytes.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nBuildCount = DataIn.GetByte();
            m_bCanSign = DataIn.GetBool();
            m_nTreeGrowCount = DataIn.GetByte();
            m_nSpringCleanCount = DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_SyncFacility();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_GetList : GameMsgBase
    {
        public UInt16 m_nPage = 0;
        public byte m_nCount = 0;		// item count

        public GameMsg_C2S_DanceGroup_GetList()
            : base(GameMsgType.MSG_C2S_DanceGroup_GetList)
        {	
		}

        /// <summary>
        /// Example: page 2 with count 10 writes a 16-bit 2 followed by a single byte 10.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nPage);
            DataOut.PutByte(m_nCount);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_GetListRes : GameMsgBase
    {
        public UInt16 m_nPage = 0;
        public byte m_nApplyCount = 0;
        public UInt32 m_nTotalCount = 0;		// total item count
        public List<DanceGroupListInfo> m_listInfo = new List<DanceGroupListInfo>();
		
        public GameMsg_S2C_DanceGroup_GetListRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_GetListRes)
        {	
		}

        /// <summary>
        /// Header fields are page (16 bits), apply count (byte) and total (32 bits), followed by a
        /// 16-bit row count and that many rows. The total is separate from the rows in this reply:
        /// total 40 with row count 10 leaves m_nTotalCount at 40 and m_listInfo with 10 entries.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nPage = DataIn.GetUShort();
            m_nApplyCount = DataIn.GetByte();
            m_nTotalCount = DataIn.GetUInt();

            int i = 0;
            int length = DataIn.GetUShort();
            while (i < length)
            {
                DanceGroupListInfo info = new DanceGroupListInfo();
                info.doDecode(DataIn);

                m_listInfo.Add(info);
                ++i;
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_GetListRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_GetSelfApplyList : GameMsgBase
    {
        public GameMsg_C2S_DanceGroup_GetSelfApplyList()
            : base(GameMsgType.MSG_C2S_DanceGroup_GetSelfApplyList)
        {	
		}

        /// <summary>
        /// The request has no body, so nothing is written.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }

    } ;

    public class GameMsg_S2C_DanceGroup_GetSelfApplyListRes : GameMsgBase
    {
        public List<DanceGroupListInfo> m_listInfo = new List<DanceGroupListInfo>();

        public GameMsg_S2C_DanceGroup_GetSelfApplyListRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_GetSelfApplyListRes)
        {	
		}

        /// <summary>
        /// The body is just a 16-bit count followed by that many summary rows.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            int i = 0;
            int length = DataIn.GetUShort();
            while (i < length)
            {
                DanceGroupListInfo info = new DanceGroupListInfo();
                info.doDecode(DataIn);

                m_listInfo.Add(info);
                ++i;
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_GetSelfApplyListRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_SearchGroup : GameMsgBase
    {
        public UInt32 m_nDanceGroupID = 0;

        public GameMsg_C2S_DanceGroup_SearchGroup()
            : base(GameMsgType.MSG_C2S_DanceGroup_SearchGroup)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nDanceGroupID);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_SearchGroupRes : GameMsgBase
    {
        public bool m_bFound = false;
        public UInt32 m_nRank = 0;
        public DanceGroupListInfo m_info = new DanceGroupListInfo();

        public GameMsg_S2C_DanceGroup_SearchGroupRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_SearchGroupRes)
        {	
		}

        /// <summary>
        /// Rank and the summary come only when the found flag is true. Otherwise nothing more is
        /// read, and m_nRank and m_info keep their initial values.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_bFound = DataIn.GetBool();
            if (m_bFound)
            {
                m_nRank = DataIn.GetUInt();
                m_info.doDecode(DataIn);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_SearchGroupRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_Apply : GameMsgBase
    {
        public UInt32 m_nDanceGroupID = 0;

        public GameMsg_C2S_DanceGroup_Apply()
            : base(GameMsgType.MSG_C2S_DanceGroup_Apply)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nDanceGroupID);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_ApplyRes : GameMsgBase
    {
        /// <summary>
        /// Result code from the server; this class stores it without interpreting it.
        /// </summary>
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_ApplyRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_ApplyRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_ApplyRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_CancelApply : GameMsgBase
    {
        public UInt32 m_nDanceGroupID = 0;

        public GameMsg_C2S_DanceGroup_CancelApply()
            : base(GameMsgType.MSG_C2S_DanceGroup_CancelApply)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nDanceGroupID);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_CancelApplyRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_CancelApplyRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_CancelApplyRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_CancelApplyRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_Create : GameMsgBase
    {
        public String m_strName = "";

        public GameMsg_C2S_DanceGroup_Create()
            : base(GameMsgType.MSG_C2S_DanceGroup_Create)
        {	
		}

        /// <summary>
        /// The body is just the requested group name.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strName);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_CreateRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_CreateRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_CreateRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_CreateRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_ChangedPhoto : GameMsgBase
    {
        public bool isCustomDef = false; //是否修改自己头像

        public GameMsg_C2S_DanceGroup_ChangedPhoto()
            : base(GameMsgType.MSG_C2S_DanceGroup_ChangedPhoto)
        { }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Sent as a single bool.
            DataOut.PutBool(isCustomDef);
            return true;
        }
    } ;

    public class GameMsg_C2S_DanceGroup_Rename : GameMsgBase
    {
        public String m_strNewName = "";

        public GameMsg_C2S_DanceGroup_Rename()
            : base(GameMsgType.MSG_C2S_DanceGroup_Rename)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strNewName);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_RenameRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_RenameRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_RenameRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_RenameRes();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_NotifyRename : GameMsgBase
    {
        public String m_strNewName = "";

        public GameMsg_S2C_DanceGroup_NotifyRename()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyRename)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The body is only the new name string.
            m_strNewName = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyRename();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_UpdateAnnouncement : GameMsgBase
    {
        public String m_strAnnouncement = "";

        public GameMsg_C2S_DanceGroup_UpdateAnnouncement()
            : base(GameMsgType.MSG_C2S_DanceGroup_UpdateAnnouncement)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strAnnouncement);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_UpdateAnnouncementRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_UpdateAnnouncementRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_UpdateAnnouncementRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_UpdateAnnouncementRes();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement : GameMsgBase
    {
        public String m_strAnnouncement = "";

        public GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateAnnouncement)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The body is only the new announcement string.
            m_strAnnouncement = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyUpdateAnnouncement();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_AddTitle : GameMsgBase
    {
        public DanceGroupTitle m_title = new DanceGroupTitle();

        public GameMsg_C2S_DanceGroup_AddTitle()
            : base(GameMsgType.MSG_C2S_DanceGroup_AddTitle)
        {
        }

        /// <summary>
        /// Writes the whole title through DanceGroupTitle.doEncode, so the field order is set by
        /// that class.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            m_title.doEncode(DataOut);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_AddTitleRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_AddTitleRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_AddTitleRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_AddTitleRes();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_UpdateTitle : GameMsgBase
    {
        public DanceGroupTitle m_title = new DanceGroupTitle();

        public GameMsg_C2S_DanceGroup_UpdateTitle()
            : base(GameMsgType.MSG_C2S_DanceGroup_UpdateTitle)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            m_title.doEncode(DataOut);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_UpdateTitleRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_UpdateTitleRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_UpdateTitleRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_UpdateTitleRes();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_NotifyUpdateTitle : GameMsgBase
    {
        public DanceGroupTitle m_title = new DanceGroupTitle();

        public GameMsg_S2C_DanceGroup_NotifyUpdateTitle()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyUpdateTitle)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Reads a full title, which can be passed to DanceGroupInfo.UpdateTitle to refresh the
            // stored copy with the same ID.
            m_title.doDecode(DataIn);
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyUpdateTitle();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_RemoveTitle : GameMsgBase
    {
        public UInt32 m_nTitleID = 0;

        public GameMsg_C2S_DanceGroup_RemoveTitle() : base(GameMsgType.MSG_C2S_DanceGroup_RemoveTitle) { }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nTitleID);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_RemoveTitleRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_RemoveTitleRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_RemoveTitleRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_RemoveTitleRes();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_NotifyRemoveTitle : GameMsgBase
    {
        public UInt32 m_nTitleID = 0;

        public GameMsg_S2C_DanceGroup_NotifyRemoveTitle()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyRemoveTitle)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The removed title's ID; DanceGroupInfo.RemoveTitle takes this same value.
            m_nTitleID = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyRemoveTitle();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_ChangeLeader : GameMsgBase
    {
        public UInt32 m_nNewLeader = 0;

        public GameMsg_C2S_DanceGroup_ChangeLeader()
            : base(GameMsgType.MSG_C2S_DanceGroup_ChangeLeader)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nNewLeader);
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_ChangeLeaderRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_ChangeLeaderRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_ChangeLeaderRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_ChangeLeaderRes();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_NotifyChangeLeader : GameMsgBase
    {
        public UInt32 m_nNewLeader = 0;
        public UInt32 m_nOldLeader = 0;

        public GameMsg_S2C_DanceGroup_NotifyChangeLeader()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyChangeLeader)
        {	
		}

        /// <summary>
        /// The new leader is read before the old one, the reverse of the parameter order of
        /// DanceGroupInfo.ChangeLeader, so call it as ChangeLeader(m_nOldLeader, m_nNewLeader).
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nNewLeader = DataIn.GetUInt();
            m_nOldLeader = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyChangeLeader();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_Dismiss : GameMsgBase
    {
        public GameMsg_C2S_DanceGroup_Dismiss()
            : base(GameMsgType.MSG_C2S_DanceGroup_Dismiss)
        {	
		}

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The dismiss request has no body.
            return true;
        }
    } ;

    public class GameMsg_S2C_DanceGroup_DismissRes : GameMsgBase
    {
        public UInt32 m_nMsgCode = 0;

        public GameMsg_S2C_DanceGroup_DismissRes()
            : base(GameMsgType.MSG_S2C_DanceGroup_DismissRes)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_DismissRes();
        }
    } ;

    public class GameMsg_S2C_DanceGroup_NotifyDismiss : GameMsgBase
    {
        public GameMsg_S2C_DanceGroup_NotifyDismiss()
            : base(GameMsgType.MSG_S2C_DanceGroup_NotifyDismiss)
        {	
		}

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The notification has no payload; its type alone carries the meaning.
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DanceGroup_NotifyDismiss();
        }
    } ;

    public class GameMsg_C2S_DanceGroup_SendMail : GameMsgBase
    {
        public String m_strMailTitle = "";
        public String m_strMailContent = "";
        public List<UInt32> m_listTitleID = new List<UInt32>();

        public GameMsg_C2S_DanceGroup_SendMail()
            : base(GameMsgType.MSG_C2S_DanceGroup_SendMail)
        {	
		}

        /// <summary>
        /// Writes title and content, then a 16-bit count and that many 32-bit title IDs. Example:
        /// IDs {5, 9} produce count 2, then 5, then 9.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strMailTitle);
            DataOut.PutString(m_strMailContent);

            DataOut.PutUShort((UInt16)m_listTitleID.Count);
            for (int i = 0, length = m_listTitleID.Count; i < length; i++)
                DataOut.PutUInt(m_listTitleID[i]);

            return true;
        }
    } ;
}
