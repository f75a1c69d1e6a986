/*
 * Defines the client side of the couple and marriage wire protocol: plain records (CCoupleInfo,
 * CoupleUsedRing, CoupleAction, CoupleDiary) that read themselves field by field from a
 * NetReadBuffer, and GameMsgBase subclasses that each bind one GameMsgType. Server-to-client
 * messages expose a static CreateMsg factory and a doDecode override that fills public fields,
 * often by handing the buffer to a record's decoder so nested records consume their bytes in
 * place. Client-to-server messages take their values in the constructor and write them in
 * doEncode. Every read or write follows a fixed sequence, so the statement order in each method is
 * the wire layout and cannot be rearranged on one side only.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    //恋人信息
    public class CCoupleInfo//CS通用恋人数据结构
    {
        public uint m_nDBIndexID = 0;//数据库ID
        public uint m_nMaleID = 0;//男方角色ID
        public uint m_nFemaleID = 0;//女方角色ID
        public byte m_nCoupleSex = 0;//CoupleSex enum:: 0 NULL, 1 Single, 2 Double
        public int m_nIntimacy = 0;//恋人亲密度
        public uint m_nCoupleDate = 0;//情侣日期
        public uint m_nMarriageDate = 0;//结婚日期
        public string m_strMaleName;//男方角色名
        public string m_strFemaleName;//女方角色名
        public string m_strMaleDeclaration;//男方爱情宣言
        public string m_strFemaleDeclaration;//女方爱情宣言
        /// <summary>
        /// Kept private yet still decoded, so the read position moves past it; nothing in this
        /// class exposes the value.
        /// </summary>
        private uint m_nCoupleID = 0;//情侣结婚指定ID，服务器使用，客户端忽略

        public CCoupleInfo() { }

        /// <summary>
        /// Decodes at once, so the instance is populated from the buffer; the parameterless
        /// constructor instead leaves every number at 0 and every string null.
        /// </summary>
        public CCoupleInfo(NetReadBuffer buffer)
        {
            DoDecode(buffer);
        }

        /// <summary>
        /// Reads seven numeric fields, four UTF-8 strings and a trailing uint in a fixed order that
        /// is the record's layout. The final m_nCoupleID read matters even though the value is
        /// unused: in GameMSG_S2C_GetCoupleInfoResult a CoupleDiary is decoded right after this
        /// record, and skipping it would shift every diary field.
        /// </summary>
        public void DoDecode(NetReadBuffer buffer)
        {
            m_nDBIndexID = buffer.GetUInt();
            m_nMaleID = buffer.GetUInt();
            m_nFemaleID = buffer.GetUInt();
            m_nCoupleSex = buffer.GetByte();
            m_nIntimacy = buffer.GetInt();
            m_nCoupleDate = buffer.GetUInt();
            m_nMarriageDate = buffer.GetUInt();
            m_strMaleName = buffer.GetUTF8String();
            m_strFemaleName = buffer.GetUTF8String();
            m_strMaleDeclaration = buffer.GetUTF8String();
            m_strFemaleDeclaration = buffer.GetUTF8String();
            m_nCoupleID = buffer.GetUInt();
        }

        //获取情侣ID
        public bool TryGetCoupleId(uint myId, out uint coupleId) {
            // Either partner ID may match, and the other one is returned. Example: male 100,
            // female 200, myId 200 gives coupleId 100 and true; myId 300 gives 0 and false.
            if (m_nMaleID == myId || m_nFemaleID == myId) {
                coupleId = (myId == m_nMaleID) ? m_nFemaleID : m_nMaleID;
                return true;
            }
            coupleId = 0;
            return false;
        }

        //获取情侣名称
        public bool TryGetName(uint roleId, out string name)
        {
            // The male slot is tested first, so if both IDs equal roleId the male name wins. An
            // unmatched roleId yields an empty string, while a matched name can still be null on
            // an instance built with the parameterless constructor.
            if (roleId == m_nMaleID) {
                name = m_strMaleName;
                return true;
            }
            if(roleId == m_nFemaleID) {
                name = m_strFemaleName;
                return true;
            }
            name = "";
            return false;
        }
        //获取爱情宣言
        public bool TryGetDeclaration(uint roleId, out string declaration)
        {
            // Same lookup order as TryGetName: male slot, then female slot, else an empty string
            // and false.
            if (roleId == m_nMaleID) {
                declaration = m_strMaleDeclaration;
                return true;
            }
            if (roleId == m_nFemaleID) {
                declaration = m_strFemaleDeclaration;
                return true;
            }
            declaration = "";
            return false;
        }

        public bool IsMale(uint roleId)
        {
            // Returns false both for the female partner and for a role in neither slot, so on its
            // own it does not tell whether the role belongs to this couple; TryGetCoupleId answers
            // that.
            return roleId == m_nMaleID;
        }

        public bool IsSingle
        {
            // Keyed on the database index rather than the partner IDs: a default-constructed
            // CCoupleInfo has index 0 and so reports single.
            get { return (m_nDBIndexID == 0); }
        }
    }

    /// <summary>
    /// One entry of GameMsg_S2C_SyncUsedRing: an item instance ID, the proposal target and that
    /// target's name.
    /// </summary>
    public class CoupleUsedRing
    {
        public long m_nItemID = 0;//物品实例ID
        public uint m_nCoupleID = 0;//求婚对象
        public string m_strCoupleName;//对方名字

        /// <summary>
        /// Reads an int64, a uint and a string in that order and always returns true. The name uses
        /// GetPerfixString, a different reader from the GetUTF8String calls in CCoupleInfo, so the
        /// two string fields are not read the same way.
        /// </summary>
        public bool DoDecode(NetReadBuffer buffer)
        {
            m_nItemID = buffer.GetInt64();
            m_nCoupleID = buffer.GetUInt();
            m_strCoupleName = buffer.GetPerfixString();
            return true;
        }
    }

    public class GameMSG_S2C_PushCoupleInfo : GameMsgBase
    {
        public bool m_haveCouple = false;//是否有配偶，8.6需求：没有Empty数据结构，该值为false
        public CCoupleInfo m_coupleInfo;//恋人信息

        public GameMSG_S2C_PushCoupleInfo():base(GameMsgType.MSG_S2C_PushCoupleInfo)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A bool prefix decides whether a CCoupleInfo follows. When it is false nothing more
            // is read and m_coupleInfo stays null, so readers must check m_haveCouple before using
            // it.
            m_haveCouple = DataIn.GetBool();
            if (m_haveCouple)
            {
                m_coupleInfo = new CCoupleInfo(DataIn);
            }
            return true;
        }
        public static GameMSG_S2C_PushCoupleInfo CreateMsg()
        {
            return new GameMSG_S2C_PushCoupleInfo();
        }
    }

    //同步已经使用的代表结婚的戒指
    public class GameMsg_S2C_SyncUsedRing : GameMsgBase
    {
        /// <summary>
        /// Created once with the message, and doDecode only appends to it; decoding the same
        /// instance twice keeps the first batch and adds the second after it.
        /// </summary>
        public List<CoupleUsedRing> m_listRing = new List<CoupleUsedRing>();//已使用的可用于结婚戒指列表

        public GameMsg_S2C_SyncUsedRing() : base(GameMsgType.MSG_S2C_SyncUsedRing)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The count is a 16-bit prefix, so one message carries at most 65535 rings; a count of
            // 0 leaves the list empty.
            UInt16 n16Count = DataIn.GetUShort();
            for (int i = 0; i < n16Count; ++i)
            {
                CoupleUsedRing usedRing = new CoupleUsedRing();
                // Each ring consumes its own bytes in turn, so entries must be read sequentially;
                // the returned bool is always true and is not checked.
                usedRing.DoDecode(DataIn);
                m_listRing.Add(usedRing);
            }
            return true;
        }

        public static GameMsg_S2C_SyncUsedRing CreateMsg()
        {
            return new GameMsg_S2C_SyncUsedRing();
        }
    }

    public class GameMsg_C2S_GetCoupleInfo : GameMsgBase
    {
        private uint m_targetId;

        public GameMsg_C2S_GetCoupleInfo(uint targetId) : base(GameMsgType.MSG_C2S_GetCoupleInfo)
        {
            m_targetId = targetId;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // With a null buffer nothing is written, but the method still returns true.
            if (DataOut != null)
                DataOut.PutUInt(m_targetId);
            return true;
        }
    }

    public class GameMSG_S2C_GetCoupleInfoResult : GameMsgBase
    {
        public CCoupleInfo m_coupleInfo;  //恋人信息
        public CoupleDiary m_coupleDiary; //恋人情侣日记

        public GameMSG_S2C_GetCoupleInfoResult()
            : base(GameMsgType.MSG_S2C_GetCoupleInfoResult)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Unlike the push message there is no presence flag here: a full CCoupleInfo is always
            // read, followed directly by a CoupleDiary, so both fields are set after decoding.
            m_coupleInfo = new CCoupleInfo(DataIn);

            m_coupleDiary = new CoupleDiary();
            m_coupleDiary.DoDecode(DataIn);

            return true;
        }
        public static GameMSG_S2C_GetCoupleInfoResult CreateMsg()
        {
            return new GameMSG_S2C_GetCoupleInfoResult();
        }
    }
    //亲密度刷新
    public class GameMSG_S2C_UpdateCoupleIntimacy : GameMsgBase
    {
        /// <summary>
        /// Unsigned here while CCoupleInfo.m_nIntimacy is a signed int, so copying one into the
        /// other needs a cast, and values above int.MaxValue would change sign.
        /// </summary>
        public uint m_nIntimacy = 0;//最新的亲密度
        public GameMSG_S2C_UpdateCoupleIntimacy() : base(GameMsgType.MSG_S2C_UpdateCoupleIntimacy)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nIntimacy = DataIn.GetUInt();
            return true;
        }
        public static GameMSG_S2C_UpdateCoupleIntimacy CreateMsg()
        {
            return new GameMSG_S2C_UpdateCoupleIntimacy();
        }
    }
    //恋人名字刷新
    public class GameMSG_S2C_UpdateCoupleName : GameMsgBase
    {
        public string m_strNewName;//最新的人物名字
        public GameMSG_S2C_UpdateCoupleName() : base(GameMsgType.MSG_S2C_UpdateCoupleName)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_strNewName = DataIn.GetUTF8String();
            return true;
        }
        public static GameMSG_S2C_UpdateCoupleName CreateMsg()
        {
            return new GameMSG_S2C_UpdateCoupleName();
        }
    }

    //修改爱情宣言
    public class GameMSG_C2S_ChangeLoveDeclaration : GameMsgBase
    {
        private uint m_nDBIndexID = 0;
        private string m_strLoveDeclaration;//角色新的爱情宣言

        public GameMSG_C2S_ChangeLoveDeclaration(uint dbIndexID, string strLoveDeclaration)
            : base(GameMsgType.MSG_C2S_ChangeLoveDeclaration)
        {
            m_nDBIndexID = dbIndexID;
            m_strLoveDeclaration = strLoveDeclaration;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // This write order is the message layout: the database index first, then the
            // declaration string; swapping the two lines changes what the receiver reads.
            DataOut.PutUInt(m_nDBIndexID);
            DataOut.PutString(m_strLoveDeclaration);
            return true;
        }
    }

    public class GameMSG_S2C_NotifyChangeLoveDeclaration : GameMsgBase
    {
        public uint m_nDBIndexID = 0;
        public uint m_nRoleID = 0;
        public string m_strLoveDeclaration;

        public GameMSG_S2C_NotifyChangeLoveDeclaration()
            : base(GameMsgType.MSG_S2C_NotifyChangeLoveDeclaration)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Read as database index, role ID, then declaration. The role ID is the same kind of
            // key that CCoupleInfo.TryGetDeclaration and IsMale accept, so it can be matched
            // against the male or female slot.
            m_nDBIndexID = DataIn.GetUInt();
            m_nRoleID = DataIn.GetUInt();
            m_strLoveDeclaration = DataIn.GetUTF8String();
            return true;
        }
        public static GameMSG_S2C_NotifyChangeLoveDeclaration CreateMsg()
        {
            return new GameMSG_S2C_NotifyChangeLoveDeclaration();
        }
    }


    //情侣动作
    public class CoupleAction
    {
        public uint m_nID = 0;
        public bool m_bUsed = false;
        public uint m_nExpiredTime = 0;

        /// <summary>
        /// Reads ID, used flag and expiry in that order straight from the message buffer; there is
        /// no parameterless constructor, so an action is only ever built by decoding.
        /// </summary>
        public CoupleAction(NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetUInt();
            m_bUsed = DataIn.GetBool();
            m_nExpiredTime = DataIn.GetUInt();
        }

    }

    //同步角色情侣动作列表
    public class GameMsg_S2C_CoupleAction_Sync
        : GameMsgBase
    {
        public List<CoupleAction> m_listActions;

        public static GameMsg_S2C_CoupleAction_Sync CreateMsg()
        {
            return new GameMsg_S2C_CoupleAction_Sync();
        }

        public GameMsg_S2C_CoupleAction_Sync()
            : base(GameMsgType.GameMsg_S2C_CoupleAction_Sync)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            UInt16 n16Count = DataIn.GetUShort();
            // The list is replaced on every decode and is null before the first one; a count of 0
            // yields an empty, non-null list.
            m_listActions = new List<CoupleAction>();
            for (int i = 0; i < n16Count; i++)
            {
                m_listActions.Add(new CoupleAction(DataIn));
            }
            return true;
        }
    }

    //情侣动作删除
    public class GameMsg_S2C_CoupleAction_Remove
        : GameMsgBase
    {
        public List<uint> m_setIDs;

        public static GameMsg_S2C_CoupleAction_Remove CreateMsg()
        {
            return new GameMsg_S2C_CoupleAction_Remove();
        }

        public GameMsg_S2C_CoupleAction_Remove()
            : base(GameMsgType.GameMsg_S2C_CoupleAction_Remove)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            UInt16 n16Count = DataIn.GetUShort();
            m_setIDs = new List<uint>();
            for (int i = 0; i < n16Count; i++)
            {
                // Each entry is a bare uint ID with no per-item header, read count times after the
                // 16-bit count.
                m_setIDs.Add(DataIn.GetUInt());
            }
            return true;
        }
    }

    /// <summary>
    /// Client request carrying an action ID and the desired used flag, written as a uint followed
    /// by a bool.
    /// </summary>
    public class GameMsg_C2S_CoupleAction_ChangeState
        : GameMsgBase
    {
        public uint m_nActionID;
        public bool m_bUse;

        public GameMsg_C2S_CoupleAction_ChangeState(uint actionId, bool use):
            base(GameMsgType.GameMsg_C2S_CoupleAction_ChangeState)
        {
            m_nActionID = actionId;
            m_bUse = use;
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nActionID);
            DataOut.PutBool(m_bUse);
            return true;
        }
    }

    public class GameMsg_S2C_CoupleAction_ChangeStateRes
        : GameMsgBase
    {
        /// <summary>
        /// Result code read as a single uint; this class does not interpret its values.
        /// </summary>
        public uint m_nMsgCode;
       
        public static GameMsg_S2C_CoupleAction_ChangeStateRes CreateMsg()
        {
            return new GameMsg_S2C_CoupleAction_ChangeStateRes();
        }

        public GameMsg_S2C_CoupleAction_ChangeStateRes()
            : base(GameMsgType.GameMsg_S2C_CoupleAction_ChangeStateRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }

    //情侣日记结构 
    public class CoupleDiary
    {
        public uint m_nCheckInCount = 0;//恋人打卡登录的次数
        public uint m_nMaleCheckInTime = 0;//男方打卡登录的时间
        public uint m_nFemaleCheckInTime = 0;//女方打卡登录的时间
        public uint m_nAccumIntimacy = 0;//累计获取的亲密度数

        /// <summary>
        /// Four uints in fixed order. This record is embedded in both
        /// GameMSG_S2C_GetCoupleInfoResult and GameMsg_S2C_CoupleDiary_SynInfo, so changing its
        /// layout affects both messages.
        /// </summary>
        public void DoDecode(NetReadBuffer buffer)
        {
            m_nCheckInCount = buffer.GetUInt();
            m_nMaleCheckInTime = buffer.GetUInt();
            m_nFemaleCheckInTime = buffer.GetUInt();
            m_nAccumIntimacy = buffer.GetUInt();
        }
    };

    //情侣日记打卡
    public class GameMsg_C2S_CoupleDiary_CheckIn
        : GameMsgBase
    {

        public GameMsg_C2S_CoupleDiary_CheckIn()
            : base(GameMsgType.MSG_C2S_CoupleDiary_CheckIn)
        {
        }
        /// <summary>
        /// The request has no payload: the message type alone is sent, so nothing is written.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    //打卡结果
    public class GameMsg_S2C_CoupleDiary_CheckInRes
    : GameMsgBase
    {
        public uint m_nMsgCode;
        
        public uint m_nRoleID;
        /// <summary>
        /// Despite its prefix this holds a uint time value, read third after the result code and
        /// role ID.
        /// </summary>
        public uint m_bCheckInTime = 0;//角色登录打卡的时间
        public uint m_nCheckInCount = 0;//恋人打卡登录的次数
        public uint m_nAccumIntimacy = 0;//累计获取的亲密度数

        public GameMsg_S2C_CoupleDiary_CheckInRes()
            : base(GameMsgType.MSG_S2C_CoupleDiary_CheckInRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nRoleID = DataIn.GetUInt();
            m_bCheckInTime = DataIn.GetUInt();
            m_nCheckInCount = DataIn.GetUInt();
            m_nAccumIntimacy = DataIn.GetUInt();
            return true;
        }

        public static GameMsg_S2C_CoupleDiary_CheckInRes CreateMsg()
        {
            return new GameMsg_S2C_CoupleDiary_CheckInRes();
        }
    }


    //发表情侣日记,双方都申请可以发表
    public class GameMsg_C2S_CoupleDiary_Publish
        : GameMsgBase
    {

        public GameMsg_C2S_CoupleDiary_Publish()
            : base(GameMsgType.MSG_C2S_CoupleDiary_Publish)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Like the check-in request, this carries no payload beyond its message type.
            return true;
        }
    }

    public class GameMsg_S2C_CoupleDiary_PublishRes
    : GameMsgBase
    {
        public uint m_nMsgCode;
       
        /// <summary>
        /// Stored in a byte, so the count ranges from 0 to 255.
        /// </summary>
        public byte m_nPublishCount;//今天已经发表的次数

        public GameMsg_S2C_CoupleDiary_PublishRes()
            : base(GameMsgType.MSG_S2C_CoupleDiary_PublishRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
             m_nMsgCode = DataIn.GetUInt();
             m_nPublishCount = DataIn.GetByte();
            return true;
        }
        public static GameMsg_S2C_CoupleDiary_PublishRes CreateMsg()
        {
            return new GameMsg_S2C_CoupleDiary_PublishRes();
        }
    }

    //情侣同步消息结构
    public class GameMsg_S2C_CoupleDiary_SynInfo 
        : GameMsgBase
    {
        public byte m_nPublishCount;//今天已经发表的次数
        public CoupleDiary m_coupleDairy;//情侣日记

        public GameMsg_S2C_CoupleDiary_SynInfo()
            : base(GameMsgType.MSG_S2C_CoupleDiary_SynInfo)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The publish count byte comes before the diary's four uints. A new CoupleDiary is
            // created on each decode, so an instance a caller kept from an earlier decode is not
            // modified.
            m_nPublishCount = DataIn.GetByte();
            m_coupleDairy = new CoupleDiary();
            m_coupleDairy.DoDecode(DataIn);
            return true;
        }

        public static GameMsg_S2C_CoupleDiary_SynInfo CreateMsg()
        {
            return new GameMsg_S2C_CoupleDiary_SynInfo();
        }
    }

}
