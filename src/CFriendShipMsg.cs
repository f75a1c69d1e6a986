/*
 * Defines the binary messages the client exchanges for friends and sprites. Each C2S class writes
 * its fields into a NetWriteBuffer in doEncode, and each S2C class reads its fields from a
 * NetReadBuffer in doDecode, in a fixed order that must match the peer byte for byte. The data
 * classes CFriendBaseInfo, CFindPlayerCondition, CFindRecommondCondition and SpriteBase are reused
 * as embedded records or as counted lists, where a ushort count comes before the elements. Every
 * S2C class has a static CreateMsg factory that returns a new instance. Each S2C doDecode returns
 * false and leaves its fields untouched when given a null buffer.
 */
namespace UnityGMClient
{
    using System.Collections.Generic;
    using System;
    using UnityGMClient.Network;
    using UnityGMClient.Network.Utility;

    #region 基本结构赋值
    // 好友基本信息
    public class CFriendBaseInfo
    {
        /// <summary>
        /// Reads one friend record in a fixed order: the embedded BasePlayerInfo, then line, room
        /// ID, state byte, online flag and time. Reordering these reads shifts every later field,
        /// and in list messages every later record too. Unlike the message decoders, this method
        /// does not check DataIn for null; its callers in this file call it only after their own
        /// null check.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            basePlayerInfo.doDecode(DataIn);

            //加上线路和房间ID
            m_nLine = DataIn.GetInt();
            m_nRoomID = DataIn.GetUInt();

            m_nState = DataIn.GetByte();
            m_bIsOnline = DataIn.GetBool();
            m_nTime = DataIn.GetUInt();
        }
        /// <summary>
        /// Created together with the record so doDecode can fill it in place; a new CFriendBaseInfo
        /// therefore never has a null basePlayerInfo.
        /// </summary>
        public BasePlayerInfo basePlayerInfo = new BasePlayerInfo();

        public int m_nLine;//线路
        public uint m_nRoomID;//房间ID
        public byte m_nState;
        public bool m_bIsOnline;
        public uint m_nTime;
    };

    // 查找角色条件
    public class CFindPlayerCondition
    {
        /// <summary>
        /// Reads the same four fields, in the same order, that doEncode writes: type byte, role ID,
        /// name, sex byte. The name is read with GetPerfixString while doEncode writes it with
        /// PutString.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nType = DataIn.GetByte();
            m_nRoleId = DataIn.GetUInt();
            m_strRoleName = DataIn.GetPerfixString();
            m_nSex = DataIn.GetByte();
        }
        /// <summary>
        /// Field order here must stay in step with doDecode and with whatever reads this condition
        /// on the other side, because no field carries a tag or length besides the string.
        /// </summary>
        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nType);
            DataOut.PutUInt(m_nRoleId);
            DataOut.PutString(m_strRoleName);
            DataOut.PutByte(m_nSex);
        }
        public byte m_nType;
        public uint m_nRoleId;
        /// <summary>
        /// Starts as an empty string rather than null, so encoding a condition whose name was never
        /// set still passes a non-null string to PutString.
        /// </summary>
        public string m_strRoleName = "";
        public byte m_nSex;
    };

    // 推荐好友条件
    public class CFindRecommondCondition
    {
        /// <summary>
        /// Writes sex byte, minimum year, maximum year, constellation byte and city string, in that
        /// order. The class has no decoder and is used only inside GameMsg_C2S_GetRecommendFriends.
        /// </summary>
        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nSex);
            DataOut.PutUShort(m_nYearMin);
            DataOut.PutUShort(m_nYearMax);
            DataOut.PutByte(m_nConstellation);
            DataOut.PutString(m_strCityName);
        }
        /// <summary>
        /// These initial values are sent unchanged when the caller sets nothing: sex 2, both year
        /// bounds 0, constellation 0.
        /// </summary>
        public byte m_nSex = 2;
        public ushort m_nYearMin = 0;
        public ushort m_nYearMax = 0;
        public byte m_nConstellation = 0;
        public string m_strCityName = "";     
    };
    #endregion

    //===========================================发送和接收消息===============================
    public class GameMsg_S2C_FriendList : GameMsgBase
    {
        /// <summary>
        /// doDecode only appends to this list and never clears it. Decoding into a new instance
        /// from CreateMsg starts from an empty list.
        /// </summary>
        public List<CFriendBaseInfo> m_ListFriend = new List<CFriendBaseInfo>();
        public GameMsg_S2C_FriendList()
            : base(GameMsgType.MSG_S2C_FriendList)
        {
        }

        /// <summary>
        /// Reads a ushort count, then that many friend records back to back. For example, a count
        /// of 3 yields three CFriendBaseInfo entries in wire order, and a count of 0 yields an
        /// empty list and true. The return value reflects only the null check, not how many bytes
        /// were read.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                ushort usCount = DataIn.GetUShort();
                // A new object is created on every pass, so each list entry is a separate record;
                // reusing one instance would make every entry the same reference holding the last
                // record.
                CFriendBaseInfo tmpInfo = null;
                for (int i = 0; i < usCount; ++i)
                {
                    tmpInfo = new CFriendBaseInfo();
                    tmpInfo.doDecode(DataIn);
                    m_ListFriend.Add(tmpInfo);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new instance typed as GameMsgBase, so each incoming message decodes into its
        /// own empty list.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_FriendList();
        }

    };

    //==好友申请列表无好友数量限制, 客户端没有获取到好友申请列表前不能做新的申请操作==//
    public class GameMsg_S2C_FriendApplicationList
        : GameMsgBase
    {
        /// <summary>
        /// Appended to by doDecode and never cleared, as in the friend list message.
        /// </summary>
        public List<CFriendBaseInfo> m_ListFriend = new List<CFriendBaseInfo>();

        public GameMsg_S2C_FriendApplicationList()
            : base(GameMsgType.MSG_S2C_FriendApplicationList)
        {
        }

        /// <summary>
        /// Same wire layout as GameMsg_S2C_FriendList: a ushort count followed by that many
        /// CFriendBaseInfo records.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                ushort usCount = DataIn.GetUShort();
                CFriendBaseInfo tmpInfo = null;
                for (int i = 0; i < usCount; ++i)
                {
                    tmpInfo = new CFriendBaseInfo();
                    tmpInfo.doDecode(DataIn);
                    m_ListFriend.Add(tmpInfo);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_FriendApplicationList();
        }
    };

    /// <summary>
    /// Carries exactly one friend record with no count prefix. The record is allocated with the
    /// message, so doDecode fills the existing object.
    /// </summary>
    public class GameMsg_S2C_FriendApplicationForward
        : GameMsgBase
    {
        public CFriendBaseInfo m_friendInfo = new CFriendBaseInfo();

        public GameMsg_S2C_FriendApplicationForward()
            : base(GameMsgType.MSG_S2C_FriendApplicationForward)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_friendInfo.doDecode(DataIn);
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_FriendApplicationForward();
        }
    };


    /// <summary>
    /// Request whose entire payload is one uint role ID.
    /// </summary>
    public class GameMsg_C2S_FriendApplication
        : GameMsgBase
    {
        public uint m_RoleID = 0;

        public GameMsg_C2S_FriendApplication()
            : base(GameMsgType.MSG_C2S_FriendApplication)
        {

        }

        /// <summary>
        /// Writes only the role ID; if the caller never sets m_RoleID, the value sent is 0.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_RoleID);
            return true;
        }
    };

    /// <summary>
    /// Response laid out as role ID, ushort result code, then result text. The refuse and remove
    /// responses further down use the same three-field layout.
    /// </summary>
    public class GameMsg_S2C_FriendApplicationRes
        : GameMsgBase
    {
        public GameMsg_S2C_FriendApplicationRes()
            : base(GameMsgType.MSG_S2C_FriendApplication)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                this.m_nRoleID = DataIn.GetUInt();
                this.m_nResult = DataIn.GetUShort();
                this.m_strResult = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_FriendApplicationRes();
        }

        /// <summary>
        /// These keep their defaults (0, 0 and null) until doDecode succeeds; before a successful
        /// decode the result text is null, not empty.
        /// </summary>
        public uint m_nRoleID;
        public ushort m_nResult;
        public string m_strResult;
    };

    //批量请求好友
    public class GameMsg_C2S_BatchFriendApplication
        : GameMsgBase
    {
        public List<uint> m_listRoleID = new List<uint>();

        public GameMsg_C2S_BatchFriendApplication()
            : base(GameMsgType.MSG_C2S_BatchFriendApplication)
        {

        }

        /// <summary>
        /// Writes a ushort count and then each role ID as a uint, in list order. An empty list
        /// sends only the count 0.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort((ushort)m_listRoleID.Count);
            for (int i = 0, icount = m_listRoleID.Count; i < icount; i++)
                DataOut.PutUInt(m_listRoleID[i]);
            return true;
        }
    };

    public class GameMsg_S2C_BatchFriendApplication
        : GameMsgBase
    {
        public GameMsg_S2C_BatchFriendApplication()
            : base(GameMsgType.MSG_S2C_BatchFriendApplication)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {

                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_BatchFriendApplication();
        }
    };


    /// <summary>
    /// Same single-uint payload as the application request, under its own message type.
    /// </summary>
    public class GameMsg_C2S_AcceptApplication
        : GameMsgBase
    {
        public uint m_RoleID = 0;

        public GameMsg_C2S_AcceptApplication()
            : base(GameMsgType.MSG_C2S_AcceptApplication)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_RoleID);
            return true;
        }
    };

    //接受好友请求成功
    public class GameMsg_S2C_AcceptApplicationSuc
        : GameMsgBase
    {
        /// <summary>
        /// Allocated with the message so doDecode can fill it in place; it is never null.
        /// </summary>
        public CFriendBaseInfo m_FriendInfo = new CFriendBaseInfo();

        public GameMsg_S2C_AcceptApplicationSuc()
            : base(GameMsgType.MSG_S2C_AcceptApplicationSuc)
        {
        }

        /// <summary>
        /// Reads one friend record with no count, in the same way as the application forward
        /// message.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_FriendInfo.doDecode(DataIn);
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_AcceptApplicationSuc();
        }
    };


    //接受好友请求失败
    public class GameMsg_S2C_AcceptApplicationFail
        : GameMsgBase
    {
        public GameMsg_S2C_AcceptApplicationFail()
            : base(GameMsgType.MSG_S2C_AcceptApplicationFail)
        {

        }

        /// <summary>
        /// Payload is a single string and nothing else.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                this.m_StrRes = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_AcceptApplicationFail();
        }

        /// <summary>
        /// Stays null if doDecode returns false, so readers should expect null here as well as
        /// text.
        /// </summary>
        public string m_StrRes = null;
    };


    /// <summary>
    /// Same payload as GameMsg_S2C_AcceptApplicationSuc, a single CFriendBaseInfo, sent under a
    /// different message type.
    /// </summary>
    public class GameMsg_S2C_NotifyHasBeenAccepted
        : GameMsgBase
    {
        public CFriendBaseInfo m_FriendInfo = new CFriendBaseInfo();

        public GameMsg_S2C_NotifyHasBeenAccepted()
            : base(GameMsgType.MSG_S2C_NotityHasBeenAccepted)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_FriendInfo.doDecode(DataIn);
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyHasBeenAccepted();
        }
    };

    /// <summary>
    /// Same single-uint role ID payload as the accept request.
    /// </summary>
    public class GameMsg_C2S_RefuseApplication
        : GameMsgBase
    {
        public uint m_RoleID = 0;

        public GameMsg_C2S_RefuseApplication()
            : base(GameMsgType.MSG_C2S_RefuseApplication)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_RoleID);
            return true;
        }
    };

    //拒绝接受好友请求
    public class GameMsg_S2C_RefuseApplicaion
        : GameMsgBase
    {
        public GameMsg_S2C_RefuseApplicaion()
            : base(GameMsgType.MSG_S2C_RefuseApplication)
        {

        }

        /// <summary>
        /// Reads role ID, ushort result code and result text, in the same order as the application
        /// response.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                this.m_nRoleID = DataIn.GetUInt();
                this.m_nResult = DataIn.GetUShort();
                this.m_strResult = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RefuseApplicaion();
        }

        public uint m_nRoleID;
        public ushort m_nResult;
        public string m_strResult;
    };

    //被拒绝了好友请求
    public class GameMSG_S2C_BeRefuseApplication
        : GameMsgBase
    {
        public GameMSG_S2C_BeRefuseApplication()
            : base(GameMsgType.MSG_S2C_BeRefuseApplication)
        {
        }

        /// <summary>
        /// Reads the refusing role's ID followed by its name. Unlike the other responses there is
        /// no result code between them.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRefuseRoleID = DataIn.GetUInt();
                m_strRefuseRoleName = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMSG_S2C_BeRefuseApplication();
        }

        public uint m_nRefuseRoleID;
        public string m_strRefuseRoleName;
    };

    /// <summary>
    /// Payload is one uint role ID; it is 0 unless the caller sets it.
    /// </summary>
    public class GameMsg_C2S_RemoveFriend
        : GameMsgBase
    {
        public uint m_RoleID = 0;
        public GameMsg_C2S_RemoveFriend()
            : base(GameMsgType.MSG_C2S_RemoveFriend)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_RoleID);
            return true;
        }
    };

    //删除好友
    public class GameMsg_S2C_RemoveFriend
        : GameMsgBase
    {
        public GameMsg_S2C_RemoveFriend()
            : base(GameMsgType.MSG_S2C_RemoveFriend)
        {

        }

        /// <summary>
        /// Same three-field order as the other friend responses: role ID, ushort result, then text.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                this.m_nRoleID = DataIn.GetUInt();
                this.m_nResult = DataIn.GetUShort();
                this.m_strResult = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RemoveFriend();
        }

        public uint m_nRoleID;
        public ushort m_nResult;
        public string m_strResult;
    };

    //被删除好友
    public class GameMsg_S2C_HasBeenRemovedFriend
        : GameMsgBase
    {
        public GameMsg_S2C_HasBeenRemovedFriend()
            : base(GameMsgType.MSG_S2C_HasBeenRemovedFriend)
        {

        }

        /// <summary>
        /// Reads only a role ID. The field keeps its initial 0 when the buffer is null.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                this.m_nRoleID = DataIn.GetUInt();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_HasBeenRemovedFriend();
        }

        public uint m_nRoleID = 0;
    };

    //查找角色请求
    public class GameMsg_C2S_FindPlayer
        : GameMsgBase
    {
        /// <summary>
        /// The caller fills this condition before encoding; doEncode hands the whole payload to it.
        /// </summary>
        public CFindPlayerCondition m_FindPlayerCondition = new CFindPlayerCondition();

        public GameMsg_C2S_FindPlayer()
            : base(GameMsgType.MSG_C2S_FindPlayer)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The message adds no header of its own, so the payload is exactly the condition's
            // four fields.
            m_FindPlayerCondition.doEncode(DataOut);
            return true;
        }
    };

    //查找角色结果
    public class GameMsg_S2C_FindPlayerRes
        : GameMsgBase
    {
        public uint m_nMsgCode;
        public List<BasePlayerInfo> m_listFindPlayer
            = new List<BasePlayerInfo>();

        public GameMsg_S2C_FindPlayerRes()
            : base(GameMsgType.MSG_S2C_FindPlayerRes)
        {

        }

        /// <summary>
        /// Reads the uint message code first, then a ushort count that is read once in the loop
        /// initializer, then that many BasePlayerInfo records. For example, code 5 followed by
        /// count 2 yields m_nMsgCode 5 and two list entries. Reading the count before the code
        /// would misalign every later field.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nMsgCode = DataIn.GetUInt();
                // usCount is an int holding the ushort that was read, so the loop runs between 0
                // and 65535 times.
                for (int i = 0, usCount = DataIn.GetUShort(); i < usCount; ++i)
                {
                    BasePlayerInfo findPlayerInfo
                        = new BasePlayerInfo();
                    findPlayerInfo.doDecode(DataIn);
                    m_listFindPlayer.Add(findPlayerInfo);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_FindPlayerRes();
        }
    };

    //获得最近同舞的好友
    public class GameMsg_C2S_GetRecentlyDanceMate :
        GameMsgBase
    {
        public GameMsg_C2S_GetRecentlyDanceMate()
            : base(GameMsgType.MSG_C2S_GetRecentlyDanceMate)
        {

        }

        /// <summary>
        /// Writes no payload: the request is identified by its message type alone, and the method
        /// always returns true.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    };

    //获取最近同舞的好友成功
    public class GameMsg_S2C_GetRecentlyDanceMateSuc
        : GameMsgBase
    {
        /// <summary>
        /// Filled by appending decoded records; never cleared by doDecode.
        /// </summary>
        public List<CFriendBaseInfo> m_ListFriend = new List<CFriendBaseInfo>();

        public GameMsg_S2C_GetRecentlyDanceMateSuc()
            : base(GameMsgType.MSG_S2C_GetRecentlyDanceMateSuc)
        {

        }

        /// <summary>
        /// Same layout as the friend list: a ushort count, then that many CFriendBaseInfo records.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                ushort usCount = DataIn.GetUShort();
                CFriendBaseInfo tmpInfo = null;
                for (int i = 0; i < usCount; ++i)
                {
                    tmpInfo = new CFriendBaseInfo();
                    tmpInfo.doDecode(DataIn);
                    m_ListFriend.Add(tmpInfo);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetRecentlyDanceMateSuc();
        }
    };

    //获取最近同舞的好友失败
    public class GameMsg_S2C_GetRecentlyDanceMateFail
        : GameMsgBase
    {
        /// <summary>
        /// Initialized to an empty string and replaced by the decoded text; a null buffer leaves
        /// the initial value in place.
        /// </summary>
        public string m_strError = "";

        public GameMsg_S2C_GetRecentlyDanceMateFail()
            : base(GameMsgType.MSG_S2C_GetRecentlyDanceMateFail)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_strError = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetRecentlyDanceMateFail();
        }


    };

    //更新好友信息
    public class GameMsg_S2C_UpdateFriendInfo
        : GameMsgBase
    {
        /// <summary>
        /// Null until a successful decode. Each decode assigns a new object, so a record taken from
        /// an earlier decode is not overwritten.
        /// </summary>
        public CFriendBaseInfo friendInfo = null;

        public GameMsg_S2C_UpdateFriendInfo()
            : base(GameMsgType.MSG_S2C_UpdateFriendInfo)
        {
        }

        /// <summary>
        /// The record is allocated only after the null check, so a false return keeps friendInfo
        /// null.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                friendInfo = new CFriendBaseInfo();
                friendInfo.doDecode(DataIn);
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UpdateFriendInfo();
        }
    };
    // 才艺交友
    public class GameMsg_C2S_GetRecommendFriends
        : GameMsgBase
    {
        /// <summary>
        /// The caller sets the search fields here before sending; doEncode writes only this
        /// condition.
        /// </summary>
        public CFindRecommondCondition condition = new CFindRecommondCondition();

        public GameMsg_C2S_GetRecommendFriends()
            : base(GameMsgType.MSG_C2S_GetRecommendFriends)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            condition.doEncode(DataOut);
            return true;
        }

    }


    public class GameMsg_S2C_GetRecommendFriendsResult
        : GameMsgBase
    {
        /// <summary>
        /// Holds the uint read before the list; it keeps 0 if doDecode returns false.
        /// </summary>
        public uint m_nResult = 0;
        public List<BasePlayerInfo> m_listFindPlayerInfo
         = new List<BasePlayerInfo>();

        public GameMsg_S2C_GetRecommendFriendsResult()
            : base(GameMsgType.MSG_S2C_GetRecommendFriendsResult)
        {

        }

        /// <summary>
        /// Same layout as GameMsg_S2C_FindPlayerRes: a uint result, then a ushort count, then that
        /// many BasePlayerInfo records.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nResult = DataIn.GetUInt();

                for (int i = 0, usCount = DataIn.GetUShort(); i < usCount; ++i)
                {
                    BasePlayerInfo findPlayerInfo
                        = new BasePlayerInfo();
                    findPlayerInfo.doDecode(DataIn);
                    m_listFindPlayerInfo.Add(findPlayerInfo);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetRecommendFriendsResult();
        }


    };

    /// <summary>
    /// Request made of the type byte followed by a full BasePlayerInfo, so the payload size depends
    /// on what BasePlayerInfo.doEncode writes.
    /// </summary>
    public class GameMsg_C2S_MakeLikeOrDislike
       : GameMsgBase
    {
        public byte m_nTypeIndex = 0;// 0 喜欢;  1 不喜欢
        public BasePlayerInfo m_info = new BasePlayerInfo();

        public GameMsg_C2S_MakeLikeOrDislike()
            : base(GameMsgType.MSG_C2S_MakeLikeOrDislike)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The type byte must be written before the player record, because the peer reads the
            // byte first to learn the action.
            DataOut.PutByte(m_nTypeIndex);
            m_info.doEncode(DataOut);
            return true;
        }

    }


    public class GameMsg_S2C_MakeLikeOrDislike
        : GameMsgBase
    {
        /// <summary>
        /// Echo of the action byte, read before the code.
        /// </summary>
        public byte m_nTypeIndex = 0;

        public uint m_nCode = 0;//成功了会返回对方的ID  Fail失败了
        public GameMsg_S2C_MakeLikeOrDislike()
            : base(GameMsgType.MSG_S2C_MakeLikeOrDislike)
        {

        }

        /// <summary>
        /// Reads the type byte, then the uint code, in that order.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nTypeIndex = DataIn.GetByte();
                m_nCode = DataIn.GetUInt();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_MakeLikeOrDislike();
        }


    };


    /// <summary>
    /// Null until a successful decode; a new record is allocated on each decode.
    /// </summary>
    public class GameMsg_S2C_NotityHasMakePair
       : GameMsgBase
    {
        public CFriendBaseInfo m_FriendInfo;

        public GameMsg_S2C_NotityHasMakePair()
            : base(GameMsgType.MSG_S2C_NotityHasMakePair)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_FriendInfo = new CFriendBaseInfo();
                m_FriendInfo.doDecode(DataIn);
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotityHasMakePair();
        }
    };
    #region 精灵系统消息

    /// <summary>
    /// Both doEncode and doDecode handle the same seven fields in the same order: string ID, uint
    /// type ID, state byte, string name, ushort level, uint experience, ushort satiety. A change to
    /// one method has to be made in the other as well.
    /// </summary>
    public class SpriteBase
    {
        public string m_strID;
        public uint m_nTypeID;
        public byte m_nState;
        public string m_strName;
        public ushort m_nLevel;
        public uint m_nExp;
        public ushort m_nSatiety;

        /// <summary>
        /// Has no null check and always returns true. m_strID and m_strName have no initial values,
        /// so the caller sets both before encoding.
        /// </summary>
        public bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strID);
            DataOut.PutUInt(m_nTypeID);
            DataOut.PutByte(m_nState);
            DataOut.PutString(m_strName);
            DataOut.PutUShort(m_nLevel);
            DataOut.PutUInt(m_nExp);
            DataOut.PutUShort(m_nSatiety);
            return true;
        }
        /// <summary>
        /// Returns false only for a null buffer; otherwise it reads all seven fields and returns
        /// true.
        /// </summary>
        public bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_strID = DataIn.GetPerfixString();
                m_nTypeID = DataIn.GetUInt();
                m_nState = DataIn.GetByte();
                m_strName = DataIn.GetPerfixString();
                m_nLevel = DataIn.GetUShort();
                m_nExp = DataIn.GetUInt();
                m_nSatiety = DataIn.GetUShort();
                return true;
            }
            return false;
        }
    };

    public class GameMsg_S2C_Sprite_SyncSelfSprites
        : GameMsgBase
    {
        /// <summary>
        /// Filled by appending one SpriteBase per decoded entry; never cleared.
        /// </summary>
        public List<SpriteBase> m_vectSprites = new List<SpriteBase>();

        public GameMsg_S2C_Sprite_SyncSelfSprites()
            : base(GameMsgType.MSG_S2C_Sprite_SyncSelfSprites)
        {
        }

        /// <summary>
        /// Reads a ushort count followed by that many sprite records. The result of each
        /// SpriteBase.doDecode is ignored, because the buffer has already been checked for null and
        /// that method fails only on null.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                ushort usCount = DataIn.GetUShort();
                for (int i = 0; i < usCount; ++i)
                {
                    SpriteBase spriteInfo = new SpriteBase();
                    spriteInfo.doDecode(DataIn);
                    this.m_vectSprites.Add(spriteInfo);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_SyncSelfSprites();
        }
    };

    // 召唤
    public enum ESpriteSummonRes
    {
        /// <summary>
        /// Members are numbered from 0 in declaration order, so this enum covers the values 0 to 4.
        /// Inserting a member anywhere but the end renumbers every member after it and changes how
        /// received bytes map to results.
        /// </summary>
        ESSRes_成功,// 召唤成功
        ESSRes_无此精灵,// 无此精灵
        ESSRes_未激活,// 精灵未激活
        ESSRes_已携带,// 精灵正在携带中
        ESSRes_自身环境与携带精灵需求环境不符,
    };
    public class GameMsg_C2S_Sprite_Summon
        : GameMsgBase
    {
        /// <summary>
        /// The summon request identifies the sprite by this uint type ID, whereas the other sprite
        /// requests send a string sprite ID.
        /// </summary>
        public uint m_nTypeID;

        public GameMsg_C2S_Sprite_Summon()
            : base(GameMsgType.MSG_C2S_Sprite_Summon)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nTypeID);
            return true;
        }
    };

    public class GameMsg_S2C_Sprite_SummonRes
        : GameMsgBase
    {
        public ESpriteSummonRes m_nRes;

        public GameMsg_S2C_Sprite_SummonRes()
            : base(GameMsgType.MSG_S2C_Sprite_SummonRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                // The received byte is cast straight to the enum without a range check. A byte
                // above 4, for example 7, produces an enum value that matches no member, so
                // handlers need a default case.
                m_nRes = (ESpriteSummonRes)DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_SummonRes();
        }
    };

    // 更换携带精灵
    public class GameMsg_C2S_Sprite_ChangeCarried
        : GameMsgBase
    {
        /// <summary>
        /// The entire payload is this one string.
        /// </summary>
        public string m_strReplaceID;

        public GameMsg_C2S_Sprite_ChangeCarried()
            : base(GameMsgType.MSG_C2S_Sprite_ChangeCarried)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strReplaceID);
            return true;
        }
    };

    public class GameMsg_S2C_Sprite_ChangeCarriedRes
        : GameMsgBase
    {
        public ESpriteChangeCarriedRes m_nRes;

        public GameMsg_S2C_Sprite_ChangeCarriedRes()
            : base(GameMsgType.MSG_S2C_Sprite_ChangeCarriedRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                // The received byte is cast to the result enum without validation, so out-of-range
                // bytes give unnamed enum values.
                m_nRes = (ESpriteChangeCarriedRes)DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_ChangeCarriedRes();
        }
    }

    // 改名
    public class GameMsg_C2S_Sprite_ChangeName
        : GameMsgBase
    {
        public string m_strSpriteID;
        public string m_strName;

        public GameMsg_C2S_Sprite_ChangeName()
            : base(GameMsgType.MSG_C2S_Sprite_ChangeName)
        {
        }

        /// <summary>
        /// Writes the sprite ID, then the new name, both as strings; the peer relies on this order
        /// to tell them apart.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strSpriteID);
            DataOut.PutString(m_strName);
            return true;
        }
    };

    public class GameMsg_S2C_Sprite_ChangeNameRes
        : GameMsgBase
    {
        public ESpriteChangeNameRes m_nRes;

        public GameMsg_S2C_Sprite_ChangeNameRes()
            : base(GameMsgType.MSG_S2C_Sprite_ChangeNameRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                // The byte is cast to the result enum without a range check.
                m_nRes = (ESpriteChangeNameRes)DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_ChangeNameRes();
        }

    };

    // 喂养              ------ 用亲密度道具喂食, 增加亲密度和饱食度 ---------
    public enum ESpriteFeedingRes
    {
        /// <summary>
        /// Members are numbered 0 to 6 in declaration order, and the response byte selects a member
        /// by that position.
        /// </summary>
        ESFRes_成功,// 喂食成功
        ESFRes_精灵不存在,// 精灵不存在
        ESFRes_非亲密度道具,// 不是亲密度道具
        ESFRes_饱食度过低,// 目标精灵饱食度过低
        ESFRes_精灵未激活,// 精灵未激活
        ESFRes_已改造达到最高值, // 精灵已改造最高值
        ESFRes_处于成长空白期,// 处于成长空白期
    };
    public class GameMsg_C2S_Sprite_Feeding
        : GameMsgBase
    {
        public string m_strSpriteID;
        public uint m_nItemType;

        public GameMsg_C2S_Sprite_Feeding()
            : base(GameMsgType.MSG_C2S_Sprite_Feeding)
        {

        }

        /// <summary>
        /// Writes the sprite ID string followed by the uint item type.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strSpriteID);
            DataOut.PutUInt(m_nItemType);
            return true;
        }
    };

    public class GameMsg_S2C_Sprite_FeedingRes
        : GameMsgBase
    {
        public ESpriteFeedingRes m_nRes;

        public GameMsg_S2C_Sprite_FeedingRes()
            : base(GameMsgType.MSG_S2C_Sprite_FeedingRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                // The byte is cast directly; values above 6 match no member.
                m_nRes = (ESpriteFeedingRes)DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_FeedingRes();
        }
    }

    // 升级              ------ 用经验道具提升等级 ---------
    public enum ESpriteLevelUpRes
    {
        /// <summary>
        /// Members are numbered 0 to 7 in declaration order, and the received byte selects a member
        /// by position.
        /// </summary>
        ESLURes_成功,// 升级成功
        ESLURes_精灵不存在,// 精灵不存在
        ESLURes_非经验道具,// 不是经验道具
        ESLURes_经验过剩,// 物品经验过剩
        ESLURes_已满级,// 精灵已满级
        ESLURes_饱食度过低,// 精灵饱食度过低
        ESLURes_精灵未激活,// 精灵未激活
        ESLURes_处于成长空白期,// 处于成长空白期
    };
    public class GameMsg_C2S_Sprite_LevelUp
        : GameMsgBase
    {
        public string m_strSpriteID;
        public List<RewardItemElem> m_listItem = new List<RewardItemElem>();

        public GameMsg_C2S_Sprite_LevelUp()
            : base(GameMsgType.MSG_C2S_Sprite_LevelUp)
        {
        }

        /// <summary>
        /// Writes the sprite ID, a ushort item count, then each RewardItemElem through its own
        /// doEncode. Because the loop is bounded by the count after truncation to ushort, the
        /// header and the items written always agree. For example, with 65537 items the count
        /// becomes 1 and only the first item is written.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strSpriteID);
            ushort usCount = (ushort)m_listItem.Count;
            DataOut.PutUShort(usCount);
            for (int i = 0; i < usCount; ++i)
            {
                m_listItem[i].doEncode(DataOut);
            }
            return true;
        }
    };

    public class GameMsg_S2C_Sprite_LevelUpRes
        : GameMsgBase
    {
        public ESpriteLevelUpRes m_nRes;

        public GameMsg_S2C_Sprite_LevelUpRes()
            : base(GameMsgType.MSG_S2C_Sprite_LevelUpRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                // The byte is cast directly; values above 7 match no member.
                m_nRes = (ESpriteLevelUpRes)DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_LevelUpRes();
        }
    }

    // 进化              ------ 使用特定猫灵或者经验提升进化阶段 ---------
    public enum ESpriteEvolveRes
    {
        /// <summary>
        /// Members are numbered 0 to 10 in declaration order, and the received byte selects a
        /// member by that position.
        /// </summary>
        ESERes_成功,// 进化成功
        ESERes_精灵不存在,// 自身精灵不存在
        ESERes_猫魂猫胆不符合要求,// 猫魂猫胆不符合需求
        ESERes_猫灵数量过少,// 猫灵数量过少
        ESERes_猫灵过多,// 猫灵过多
        ESERes_猫灵等级不符合要求,
        ESERes_猫灵类型不符合要求,
        ESERes_目标精灵不存在,// 目标精灵不存在
        ESERes_精灵已满级,// 精灵已满级
        ESERes_精灵未激活,// 精灵未激活
        ESERes_爆表,// 进化爆表
    };
    public class GameMsg_C2S_Sprite_Evolve
        : GameMsgBase
    {
        public string m_strSpriteID;
        public List<string> m_listOtherSprites = new List<string>();

        public GameMsg_C2S_Sprite_Evolve()
            : base(GameMsgType.MSG_C2S_Sprite_Evolve)
        {

        }

        /// <summary>
        /// Writes the main sprite ID, a ushort count, then each other sprite ID as a string. As in
        /// the level-up request, the loop uses the truncated count, so a list longer than 65535
        /// entries sends only the first count-mod-65536 IDs.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strSpriteID);
            ushort usCount = (ushort)m_listOtherSprites.Count;
            DataOut.PutUShort(usCount);
            for (int i = 0; i < usCount; ++i)
            {
                DataOut.PutString(m_listOtherSprites[i]);
            }
            return true;
        }
    }
    #endregion
}
