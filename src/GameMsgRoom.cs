/*
 * Holds the lobby, room and matchmaking protocol. Plain data classes read or write their own
 * fields in a fixed order, and message classes derived from GameMsgBase wrap them. Client requests
 * override doEncode; server replies override doDecode and provide a static CreateMsg factory, so
 * an empty instance can be built by message type before decoding. Composite types nest: RoomInfo
 * decodes lists of RoomPlayerInfo and ExecuteActionInfo, and RoomPlayerInfo decodes a
 * BasePlayerInfo and a PlayerPostion. A change to any inner layout therefore shifts every field
 * read after it. Variable-length lists are framed as a ushort count followed by that many items.
 */
using System;
using System.Collections.Generic;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    #region 明星霹雳舞

    #region 自定义类

    /// <summary>
    /// 霹雳舞
    /// </summary>
    public class DanceInfo
    {
        /// <summary>
        /// 场景
        /// </summary>
        public int m_nScene = 0;  // 场景
        /// <summary>
        /// 歌曲难度 
        /// </summary>
        public byte m_nMusicLevel = 0;  // 音乐等级
        /// <summary>
        /// 游戏模式
        /// </summary>
        public byte m_nMusicMode = 0;  // 音乐模式
        /// <summary>
        /// 歌曲ID
        /// </summary>
        public uint m_nMusicID = 0;  // 音乐ID

        /// <summary>
        /// Writes the int scene, the level and mode bytes, then the uint music ID. doDecode reads
        /// the same four fields in the same order, so the two methods must be changed together.
        /// </summary>
        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutInt(m_nScene);
            DataOut.PutByte(m_nMusicLevel);
            DataOut.PutByte(m_nMusicMode);
            DataOut.PutUInt(m_nMusicID);
        }

        /// <summary>
        /// Mirrors doEncode field for field. Any mismatch would misalign every value read after
        /// this object in the buffer.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nScene = DataIn.GetInt();
            m_nMusicLevel = DataIn.GetByte();
            m_nMusicMode = DataIn.GetByte();
            m_nMusicID = DataIn.GetUInt();
        }
    }

    #endregion

    #region 自定义类

    /// <summary>
    /// 房间简单信息
    /// </summary>
    public class RoomBriefInfo
    {
        /// <summary>
        /// 房间唯一ID
        /// </summary>
        public uint m_nRoomID = 0;
        /// <summary>
        /// 房间名称
        /// </summary>
        public string m_strRoomName = "";
        /// <summary>
        /// 是否有密码
        /// </summary>
        public bool m_bHasPassword = false;
        /// <summary>
        /// 房间类型
        /// </summary>
        public byte m_nType;
        /// <summary>
        /// 场景类型
        /// </summary>
        public int m_nScene = 0;
        /// <summary>
        /// 房间人数容量
        /// </summary>
        public ushort m_nCapacity = 0;
        /// <summary>
        /// 当前人数
        /// </summary>
        public ushort m_nCurCount = 0;
        /// <summary>
        /// 是否已经开始
        /// </summary>
        public bool m_bStart = false;
        /// <summary>
        /// 扩展字段
        /// </summary>
        public int m_nExtend = 0;
        /// <summary>
        /// 房间用户性别列表0-3
        /// </summary>
        public List<byte> m_listPlayerSex = new List<byte>();
        /// <summary>
        /// 房间玩家名字列表
        /// </summary>
        public List<string> m_listPlayerName = new List<string>();

        /// <summary>
        /// The wire order differs from the declaration order. The type comes first, and the two
        /// player lists sit between the scene and the capacity. Each list has its own ushort count.
        /// The code does not compare the two counts with each other or with m_nCurCount.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nType = DataIn.GetByte();
            m_nRoomID = DataIn.GetUInt();
            m_strRoomName = DataIn.GetPerfixString();
            m_bHasPassword = DataIn.GetBool();
            m_nScene = DataIn.GetInt();
            ushort nLen = 0;
            ushort nSize = DataIn.GetUShort();
            // With a ushort counter and count, the loop runs exactly nSize times. A count of 0
            // adds nothing. Entries are appended to any already in the list.
            while (nLen < nSize)
            {
                m_listPlayerSex.Add(DataIn.GetByte());
                nLen++;
            }
            // The counter is reset before it is reused for the name list; otherwise the second
            // loop would start at the first list's size.
            nLen = 0;
            nSize = DataIn.GetUShort();
            while (nLen < nSize)
            {
                m_listPlayerName.Add(DataIn.GetPerfixString());
                nLen++;
            }
            m_nCapacity = DataIn.GetUShort();
            m_nCurCount = DataIn.GetUShort();
            m_bStart = DataIn.GetBool();
            m_nExtend = DataIn.GetInt();
        }
    }

    #endregion

    #region 自定义类

    /// <summary>
    /// Outgoing body of a create-room request. It has only doEncode, because a successful create is
    /// answered with a full RoomInfo in GameMsg_S2C_CreateRoomSuc.
    /// </summary>
    public class CreateRoomInfo
    {
        /// <summary>
        /// 房间名
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 房间密码, 为空则表示无密码
        /// </summary>
        public string m_strPassword = "";
        /// <summary>
        /// 房间场景类型
        /// </summary>
        public int m_nScene = 0;
        /// <summary>
        /// 扩展字段, 不同类型应用不同
        /// </summary>
        public uint m_nExtend = 0;

        /// <summary>
        /// Writes the name, password, scene and extend in that order. Both strings are written
        /// every time, so the server always reads two strings before the scene.
        /// </summary>
        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strName);
            DataOut.PutString(m_strPassword);
            DataOut.PutInt(m_nScene);
            DataOut.PutUInt(m_nExtend);
        }
    }

    #endregion

    #region 自定义结构

    ///////////////////////////////////////////
    /// RoomInfo
    /// <summary>
    /// 房间数据
    /// </summary>
    ///////////////////////////////////////////
    public class RoomInfo
    {
        /// <summary>
        /// 房间类型(ERoomType)
        /// </summary>
        public byte m_nType = 0;
        /// <summary>
        /// 房间唯一ID
        /// </summary>
        public uint m_nID = 0;
        /// <summary>
        /// 房间名称
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 房间密码, 为空则表示无密码
        /// </summary>
        public string m_strPassword = "";
        /// <summary>
        /// 是否有密码
        /// </summary>
        public bool m_bHasPassword = false;
        /// <summary>
        /// 场景类型
        /// </summary>
        public int m_nScene = 0;
        /// <summary>
        /// 房间人数容量
        /// </summary>
        public ushort m_nCapacity = 0;
        /// <summary>
        /// 扩展字段, 不同类型应用不同
        /// </summary>
        public uint m_nExtend = 0;
        /// 开启的位置类型
        public List<bool> m_listRoomPosOpened = new List<bool>();
        /// <summary>
        /// 房间玩家数据
        /// </summary>
        public List<RoomPlayerInfo> m_listPlayer = new List<RoomPlayerInfo>();
        /// <summary>
        /// 最近互动记录
        /// </summary>
        public List<ExecuteActionInfo> m_listActions = new List<ExecuteActionInfo>();
        //房间位置信息
        public Dictionary<byte, uint> m_dicPosState = new Dictionary<byte, uint>();

        /// <summary>
        /// Reads the fixed fields first, then four counted sections in this order: opened-position
        /// flags, players, recent actions, and position states. Each section reads its own ushort
        /// count even when it is empty, so an empty section still takes up its count on the wire.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nType = DataIn.GetByte();
            m_nID = DataIn.GetUInt();
            m_strName = DataIn.GetPerfixString();
            m_strPassword = DataIn.GetPerfixString();
            m_bHasPassword = DataIn.GetBool();
            m_nScene = DataIn.GetInt();

            m_nCapacity = DataIn.GetUShort();

            m_nExtend = DataIn.GetUInt();

            // The same counter pattern repeats for every section: reset nLen, read a fresh nSize,
            // then loop until they match.
            ushort nLen = 0;
            ushort nSize = DataIn.GetUShort();
            while (nLen < nSize)
            {
                m_listRoomPosOpened.Add(DataIn.GetBool());
                nLen++;
            }

            nLen = 0;
            nSize = DataIn.GetUShort();
            while (nLen < nSize)
            {
                // Each player consumes a nested BasePlayerInfo plus the room-specific fields; see
                // RoomPlayerInfo.doDecode for that layout.
                RoomPlayerInfo info = new RoomPlayerInfo();
                info.doDecode(DataIn);
                m_listPlayer.Add(info);
                nLen++;
            }

            nLen = 0;
            nSize = DataIn.GetUShort();
            while (nLen < nSize)
            {
                ExecuteActionInfo info = new ExecuteActionInfo();
                info.doDecode(DataIn);
                m_listActions.Add(info);
                nLen++;
            }

            nLen = 0;
            nSize = DataIn.GetUShort();
            while (nLen < nSize)
            {
                // Each position-state entry is one byte key followed by one uint value.
                // Dictionary.Add throws ArgumentException if a key repeats within the message, or
                // if the dictionary already holds it from an earlier decode into this object.
                byte key = DataIn.GetByte();
                uint value = DataIn.GetUInt();
                m_dicPosState.Add(key, value);

                nLen++;
            }
        }
    }


    /// <summary>
    /// A position received from the server as three floats read in X, Y, Z order. It is
    /// decode-only.
    /// </summary>
    public class PlayerPostion
    {
        public float m_fPosX;
        public float m_fPosY;
        public float m_fPosZ;

        public void doDecode(NetReadBuffer DataIn)
        {
            m_fPosX = DataIn.GetFloat();
            m_fPosY = DataIn.GetFloat();
            m_fPosZ = DataIn.GetFloat();
        }
    }
    ///////////////////////////////////////////
    /// RoomPlayerInfo
    /// <summary>
    /// 房间玩家数据
    /// </summary>
    ///////////////////////////////////////////
    public class RoomPlayerInfo
    {
        /// <summary>
        /// Decoded first in RoomPlayerInfo.doDecode, so its whole layout comes before every
        /// room-specific field of the player.
        /// </summary>
        public BasePlayerInfo playerInfo = new BasePlayerInfo();

        /// <summary>
        /// 模型类型
        /// </summary>
        public byte m_nModelID = 1;
        /// <summary>
        /// 是否是主持人
        /// </summary>
        public bool m_bHost = false;
        /// <summary>
        /// 角色房间权限类型(ERoomRoleType)
        /// </summary>
        public byte m_nRoomRoleType = 0;
        /// <summary>
        /// 房间座位位置  public byte column 列, 1-9; public byte row 行, 1-8
        /// </summary>
        public short m_nRoomPos = 0;
        /// <summary>
        /// 角色房间状态类型(ERoomRoleState)
        /// </summary>
        public byte m_nRoomRoleState = 0;
        /// <summary>
        /// 角色移动类型
        /// </summary>
        public byte m_nMoveType = 0;
        /// <summary>
        /// 角色移动位置
        /// </summary>
        public PlayerPostion m_position = new PlayerPostion();
        /// <summary>
        /// 角色穿戴类型列表
        /// </summary>
        public List<uint> m_listClothes = new List<uint>();
  
        /// <summary>
        /// These fields are read after the clothes list. m_listVIPCards stays null until doDecode
        /// runs, unlike the other list fields, which start as empty lists.
        /// </summary>
        public uint m_nSpriteTypeID;
        public string m_strSpriteName;
        public byte m_nUsingStarSkill;
        public ushort[] m_listVIPCards;
        public ushort titleId;

        

        /// <summary>
        /// Order on the wire: base player info, model byte, host flag, role type, seat as a short,
        /// role state, move type, three position floats, clothes list, sprite type ID and name,
        /// star-skill byte, VIP card list, then title ID.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            playerInfo.doDecode(DataIn);

            m_nModelID = DataIn.GetByte();

            m_bHost = DataIn.GetBool();
            m_nRoomRoleType = DataIn.GetByte();
            m_nRoomPos = DataIn.GetShort();
            m_nRoomRoleState = DataIn.GetByte();
            m_nMoveType = DataIn.GetByte();

            m_position.doDecode(DataIn);

            // The clothes list is a ushort count followed by one uint per item, appended to
            // m_listClothes.
            ushort nLen = 0;
            ushort nSize = DataIn.GetUShort();
            while (nLen < nSize)
            {
                m_listClothes.Add(DataIn.GetUInt());
                nLen++;
            }

            m_nSpriteTypeID = DataIn.GetUInt();
            m_strSpriteName = DataIn.GetPerfixString();
            m_nUsingStarSkill = DataIn.GetByte();

            // The VIP card array is allocated at the reported size, so a count of 0 gives an empty
            // array rather than null. Each card is a ushort.
            ushort sz = DataIn.GetUShort();
            m_listVIPCards = new ushort[sz];
            for (int i = 0; i < sz; ++i)
            {
                m_listVIPCards[i] = DataIn.GetUShort();
            }
            // The title ID is the last field. Any field added to the player record must be placed
            // consistently with the server, relative to this read.
            titleId = DataIn.GetUShort();
        }
    }

    /// <summary>
    /// 房间邀请内容
    /// </summary>
    public class InviteeInfo
    {
        /// <summary>
        /// 邀请者角色id
        /// </summary>
        public uint m_nRoleID = 0;
        /// <summary>
        /// 邀请者角色名称
        /// </summary>
        public string m_strRoleName = "";
        /// <summary>
        /// 性别
        /// </summary>
        public byte m_nRoleSex = 0;
        /// <summary>
        /// 等级
        /// </summary>
        public ushort m_nRoleLevel = 0;
        /// <summary>
        /// VIP等级
        /// </summary>
        public byte m_nVIPLevel = 0;
        /// <summary>
        /// 星座
        /// </summary>
        public byte m_nConstellation = 0;
        /// <summary>
        /// 城市
        /// </summary>
        public string m_nCityName = "";

        /// <summary>
        /// Reads role ID, name, sex, level, VIP level, constellation, then city name. The level is
        /// the only ushort among the small fields; the others are single bytes.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_strRoleName = DataIn.GetPerfixString();
            m_nRoleSex = DataIn.GetByte();
            m_nRoleLevel = DataIn.GetUShort();
            m_nVIPLevel = DataIn.GetByte();
            m_nConstellation = DataIn.GetByte();
            m_nCityName = DataIn.GetPerfixString();
        }

    }

    /// <summary>
    /// 房间邀请者内容
    /// </summary>
    public class InviterInfo
    {
        /// <summary>
        /// 邀请者角色id
        /// </summary>
        public uint m_nRoleId = 0;
        /// <summary>
        /// 邀请者角色名称
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 性别
        /// </summary>
        public byte m_nSex = 0;
        /// <summary>
        /// VIP等级
        /// </summary>
        public byte m_nVIPLevel = 0;

        /// <summary>
        /// A shorter record than InviteeInfo: role ID, name, sex, VIP level, with no level,
        /// constellation or city.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nRoleId = DataIn.GetUInt();
            m_strName = DataIn.GetPerfixString();
            m_nSex = DataIn.GetByte();
            m_nVIPLevel = DataIn.GetByte();
        }
    }

    /// <summary>
    /// One invitation to a room: the room's type, ID, extend value and password, plus the list of
    /// players who sent the invitation.
    /// </summary>
    public class RoomInviterInfo
    {
        /// <summary>
        /// 房间类型
        /// </summary>
        public byte m_nRoomType = 0;
        /// <summary>
        /// 房间Id
        /// </summary>
        public uint m_nRoomId = 0;
        /// <summary>
        /// 拓展字段
        /// </summary>
        public uint m_nExtend = 0;
        /// <summary>
        /// 房间密码
        /// </summary>
        public string m_sRoomPwd = null;
        /// <summary>
        /// 邀请者内容
        /// </summary>
        public List<InviterInfo> m_listInfo = new List<InviterInfo>();

        /// <summary>
        /// Reads the four room fields, then a ushort count of InviterInfo records. m_sRoomPwd
        /// starts as null and gets its value only from this decode.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nRoomType = DataIn.GetByte();
            m_nRoomId = DataIn.GetUInt();
            m_nExtend = DataIn.GetUInt();
            m_sRoomPwd = DataIn.GetPerfixString();
            ushort sz = DataIn.GetUShort();
            // The loop index is a ushort like sz, and the loop stops when i reaches sz. So even a
            // count of 65535 ends without the index wrapping.
            for (ushort i = 0; i < sz; i++)
            {
                InviterInfo info = new InviterInfo();
                info.doDecode(DataIn);
                m_listInfo.Add(info);
            }
        }
    }

    /// <summary>
    /// 成功角标
    /// </summary>
    public class RankMark
    {
        /// <summary>
        /// Sent and received first, ahead of m_nRank.
        /// </summary>
        public byte m_nNodeType;
        /// <summary>
        /// 名次，1-5, 无角标是0，如果是4则为老兵角标
        /// </summary>
        public byte m_nRank;
        /// <summary>
        /// 星级技能物品ID
        /// </summary>
        public int m_nStarItemID;
        /// <summary>
        /// 是否暴击
        /// </summary>
        public bool m_bBurst;
        public bool isShowTime;
        public byte nodeLevel = 0;
        public uint skillID = 0;

        /// <summary>
        /// Writes seven fields: node type and rank bytes, the star item int, the burst and
        /// show-time bools, the node level byte and the skill ID uint. doDecode reads the same
        /// seven in the same order.
        /// </summary>
        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nNodeType);
            DataOut.PutByte(m_nRank);
            DataOut.PutInt(m_nStarItemID);
            DataOut.PutBool(m_bBurst);
            DataOut.PutBool(isShowTime);
            DataOut.PutByte(nodeLevel);
            DataOut.PutUInt(skillID);
        }

        /// <summary>
        /// Must stay the exact mirror of doEncode, because both sides of the exchange use this one
        /// layout.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nNodeType = DataIn.GetByte();
            m_nRank = DataIn.GetByte();
            m_nStarItemID = DataIn.GetInt();
            m_bBurst = DataIn.GetBool();
            isShowTime = DataIn.GetBool();
            nodeLevel = DataIn.GetByte();
            skillID = DataIn.GetUInt();
        }
    }

    ///////////////////////////////////////////
    /// DancingResult
    /// <summary>
    /// 单人跳舞结果
    /// </summary>
    ///////////////////////////////////////////
    public class DancingResult
    {
        /// <summary>
        /// 玩家角色ID
        /// </summary>
        public uint m_nRoleID;
        /// <summary>
        /// 玩家名次
        /// </summary>
        public byte m_nPlace;
        /// <summary>
        /// 玩家跳舞等级, 0-5
        /// </summary>
        public byte m_nGrade;
        /// <summary>
        /// 玩家得分
        /// </summary>
        public Int32 m_nMark;
        /// <summary>
        /// 玩家获得经验
        /// </summary>
        public uint m_nExp;
        /// <summary>
        /// 玩家获得金币
        /// </summary>
        public Int32 m_nGold;
        /// <summary>
        /// 完美
        /// </summary>
        public Int32 m_nPerfect;
        /// <summary>
        /// 很棒
        /// </summary>
        public Int32 m_nGreat;
        /// <summary>
        /// 很酷
        /// </summary>
        public Int32 m_nCool;
        /// <summary>
        /// 太差
        /// </summary>
        public Int32 m_nBad;
        /// <summary>
        /// 错过
        /// </summary>
        public Int32 m_nMiss;
        /// <summary>
        /// 最大连击
        /// </summary>
        public Int32 m_nMaxCombo;
        /// <summary>
        /// 今日担任经验等级
        /// </summary>
        public uint m_nDailyExp;
        /// <summary>
        /// 今日担任技能等级
        /// </summary>
        public uint m_nDailyGold;

        /// <summary>
        /// Reads fourteen fields in declaration order. Signed and unsigned reads are mixed: the
        /// experience and the two daily values are uint, while the score, gold and judgement counts
        /// are int. Swapping a Get call would misread the value's sign range.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_nPlace = DataIn.GetByte();
            m_nGrade = DataIn.GetByte();
            m_nMark = DataIn.GetInt();
            m_nExp = DataIn.GetUInt();
            m_nGold = DataIn.GetInt();
            m_nPerfect = DataIn.GetInt();
            m_nGreat = DataIn.GetInt();
            m_nCool = DataIn.GetInt();
            m_nBad = DataIn.GetInt();
            m_nMiss = DataIn.GetInt();
            m_nMaxCombo = DataIn.GetInt();
            m_nDailyExp = DataIn.GetUInt();
            m_nDailyGold = DataIn.GetUInt();
        }
    }
    ///////////////////////////////////////////
    /// ExecuteActionInfo
    /// <summary>
    /// 执行互动信息
    /// </summary>
    ///////////////////////////////////////////
    public class ExecuteActionInfo
    {
        /// <summary>
        /// 发起角色ID
        /// </summary>
        public uint m_nRoleID;
        /// <summary>
        /// 目标角色ID
        /// </summary>
        public uint m_nTargetRoleID;
        /// <summary>
        /// 互动ID
        /// </summary>
        public uint m_nActionID;

        /// <summary>
        /// Three uints: the initiating role, the target role and the action ID. RoomInfo reads a
        /// counted list of these.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_nTargetRoleID = DataIn.GetUInt();
            m_nActionID = DataIn.GetUInt();
        }
    }

    ///////////////////////////////////////////
    /// S2CRankMark
    /// <summary>
    /// 成功角标
    /// </summary>
    ///////////////////////////////////////////
    public class S2CRankMark
    {
        /// <summary>
        /// 名次，1-5, 无角标是0
        /// </summary>
        public byte m_nRank;
        public uint m_nSkillID = 0;
        public byte m_nNodeLevel = 0;

        /// <summary>
        /// A reduced mark from the server: rank byte, skill ID uint, node level byte. It returns
        /// true in every case, since no value is checked.
        /// </summary>
        public bool doDecode(NetReadBuffer buffer)
        {
            m_nRank = buffer.GetByte();
            m_nSkillID = buffer.GetUInt();
            m_nNodeLevel = buffer.GetByte();
            return true;
        }
    }

    #endregion

    #region 快速进入房间服务器处理

    ///////////////////////////////////////////
    /// GameMsg_C2S_DancePartyApplyMatch
    /// <summary>
    /// 请求快速加入
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_DancePartyApplyMatch : GameMsgBase
    {
        public GameMsg_C2S_DancePartyApplyMatch()
            : base(GameMsgType.MSG_C2S_DancePartyApplyMatch)
        {
        }

        /// <summary>
        /// Matchmaking is requested by the message type alone, so no body is written.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_DancePartyCancelMatch
    /// <summary>
    /// 取消匹配
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_DancePartyCancelMatch : GameMsgBase
    {
        public GameMsg_C2S_DancePartyCancelMatch()
            : base(GameMsgType.MSG_C2S_DancePartyCancelMatch)
        {
        }

        /// <summary>
        /// Cancelling matchmaking also carries no body.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_DancePartyPrepareMatch
    /// <summary>
    /// 快速加入成功
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_DancePartyPrepareMatch : GameMsgBase
    {
        /// <summary>
        /// 用户进入的场景ID
        /// </summary>
        public byte m_chPlayScene;
        /// <summary>
        /// 歌曲id
        /// </summary>
        public Int16 m_nPlayMusic;
        /// <summary>
        /// 音乐模式
        /// </summary>
        public byte m_chPlayMode;
        /// <summary>
        /// 音乐等级
        /// </summary>
        public byte m_chPlayLevel;
        /// <summary>
        /// 角色从分配节点到连接游戏服务之前，需要核对的签名，避免非法登陆，
        /// </summary>
        public string m_strCheckKey;
        /// 房间数据
        public RoomInfo m_RoomInfo = new RoomInfo();

        public GameMsg_S2C_DancePartyPrepareMatch()
            : base(GameMsgType.MSG_S2C_DancePartyPrepareMatch)
        {
        }

        /// <summary>
        /// The room block is read before the play fields, the reverse of the declaration order.
        /// Here the music ID is a signed short, whereas DanceInfo carries it as a uint. The check
        /// key is a string read last.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_RoomInfo.doDecode(DataIn);
            m_chPlayScene = DataIn.GetByte();
            m_nPlayMusic = DataIn.GetShort();
            m_chPlayMode = DataIn.GetByte();
            m_chPlayLevel = DataIn.GetByte();
            m_strCheckKey = DataIn.GetPerfixString();
            return true;
        }

        /// <summary>
        /// Builds an instance whose RoomInfo has empty lists, ready for doDecode.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DancePartyPrepareMatch();
        }
    }
    #endregion

    #region 大厅服务器处理

    ///////////////////////////////////////////
    /// GameMsg_C2S_EnterLobby
    /// <summary>
    /// 客户端进入大厅
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_EnterLobby : GameMsgBase
    {
        public ERoomType m_nRoomType;

        public GameMsg_C2S_EnterLobby()
            : base(GameMsgType.MSG_C2S_EnterLobby)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The enum is narrowed to one byte, so only the low 8 bits of its value reach the
            // server.
            DataOut.PutByte((byte)m_nRoomType);
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_ExitLobby
    /// <summary>
    /// 客户端离开大厅
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_ExitLobby : GameMsgBase
    {
        public GameMsg_C2S_ExitLobby()
            : base(GameMsgType.MSG_C2S_ExitLobby)
        {
        }

        /// <summary>
        /// Leaving the lobby is signalled by the type alone.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_GetRoomList
    /// <summary>
    /// 获取房间列表
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_GetRoomList : GameMsgBase
    {
        /// <summary>
        /// 请求的分页位置
        /// </summary>
        public ushort m_nPage = 0;
        /// <summary>
        /// 全部世界频道
        /// </summary>
        public bool m_bAll = false;
        /// <summary>
        /// 扩展字段
        /// </summary>

        public int m_nExtend;
        public GameMsg_C2S_GetRoomList()
            : base(GameMsgType.MSG_C2S_GetRoomList)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Writes the page as a ushort, the all-channels flag as a bool, then the extend int.
            // The server reads them in this order.
            DataOut.PutUShort(m_nPage);
            DataOut.PutBool(m_bAll);
            DataOut.PutInt(m_nExtend);
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_CreateRoom
    /// <summary>
    /// 创建房间
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_CreateRoom : GameMsgBase
    {
        public CreateRoomInfo m_info = new CreateRoomInfo();

        public GameMsg_C2S_CreateRoom()
            : base(GameMsgType.MSG_C2S_CreateRoom)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The message adds no fields of its own; the whole body is the CreateRoomInfo layout.
            m_info.doEncode(DataOut);
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_CreateRoomSuc
    /// <summary>
    /// 创建房间成功
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_CreateRoomSuc : GameMsgBase
    {
        /// 房间数据
        public RoomInfo m_RoomInfo = new RoomInfo();

        public GameMsg_S2C_CreateRoomSuc()
            : base(GameMsgType.MSG_S2C_CreateRoomSuc)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The entire reply is one RoomInfo, and the method returns true without checking the
            // buffer.
            m_RoomInfo.doDecode(DataIn);
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CreateRoomSuc();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_CreateRoomFail
    /// <summary>
    /// 创建房间失败
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_CreateRoomFail : GameMsgBase
    {
        public ECreateRoomRes m_nError;
        public GameMsg_S2C_CreateRoomFail()
            : base(GameMsgType.MSG_S2C_CreateRoomFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The error code is one byte cast to ECreateRoomRes. A byte with no matching enum
            // member is kept as its plain number, not rejected.
            m_nError = (ECreateRoomRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CreateRoomFail();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_EnterRoom
    /// <summary>
    /// 进入房间
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_EnterRoom : GameMsgBase
    {
        public uint m_nRoomID = 0;
        public string m_strRoomPwd = "";

        public GameMsg_C2S_EnterRoom()
            : base(GameMsgType.MSG_C2S_EnterRoom)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Writes the room ID and then the password string. An empty password is still written
            // as a string.
            DataOut.PutUInt(m_nRoomID);
            DataOut.PutString(m_strRoomPwd);
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_EnterRoomFail
    /// <summary>
    /// 进入房间失败
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_EnterRoomFail : GameMsgBase
    {
        public EEnterRoomRes m_nError;

        public GameMsg_S2C_EnterRoomFail()
            : base(GameMsgType.MSG_S2C_EnterRoomFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Same one-byte cast pattern as the create-room failure. An unknown code keeps its
            // numeric value.
            m_nError = (EEnterRoomRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_EnterRoomFail();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_NotifyEnterPlayer
    /// <summary>
    /// 同房间内的角色通知
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_NotifyEnterPlayer : GameMsgBase
    {
        public RoomPlayerInfo m_playerInfo = new RoomPlayerInfo();

        public GameMsg_S2C_NotifyEnterPlayer()
            : base(GameMsgType.MSG_S2C_NotifyEnterPlayer)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The body is a single RoomPlayerInfo, with the same layout as the entries in
            // RoomInfo.m_listPlayer.
            m_playerInfo.doDecode(DataIn);
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyEnterPlayer();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_QuickEnterRoom
    /// <summary>
    /// 客户端进行快速进入
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_QuickEnterRoom : GameMsgBase
    {
        public GameMsg_C2S_QuickEnterRoom()
            : base(GameMsgType.MSG_C2S_QuickEnterRoom)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Quick entry lets the server choose the room, so the request has no body.
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_QuickEnterRoomFail
    /// <summary>
    /// 快速进入房间失败, 如没有找到可进入的房间
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_QuickEnterRoomFail : GameMsgBase
    {
        public EQuickEnterRoomRes m_nError;

        public GameMsg_S2C_QuickEnterRoomFail()
            : base(GameMsgType.MSG_S2C_QuickEnterRoomFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // One byte cast to EQuickEnterRoomRes.
            m_nError = (EQuickEnterRoomRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_QuickEnterRoomFail();
        }
    }

    #endregion

    #region 房间服务器处理

    ///////////////////////////////////////////
    /// GameMsg_C2S_SwitchRoom
    /// <summary>
    /// 切换房间
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_SwitchRoom : GameMsgBase
    {
        public uint m_nRoomID;

        public GameMsg_C2S_SwitchRoom()
            : base(GameMsgType.MSG_C2S_SwitchRoom)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The target room is identified only by its uint ID. No password is sent, unlike
            // GameMsg_C2S_EnterRoom.
            DataOut.PutUInt(m_nRoomID);
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_SwitchRoomFail
    /// <summary>
    /// 切换房间失败
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_SwitchRoomFail : GameMsgBase
    {
        public UInt32 m_nMsgCode;

        public GameMsg_S2C_SwitchRoomFail()
            : base(GameMsgType.MSG_S2C_SwitchRoomFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Unlike the other failure replies here, this code is a four-byte uint and is not cast
            // to an enum.
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SwitchRoomFail();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_QuitRoom
    /// <summary>
    /// 退出房间
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_QuitRoom : GameMsgBase
    {
        public GameMsg_C2S_QuitRoom()
            : base(GameMsgType.MSG_C2S_QuitRoom)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_QuitRoomSuc
    /// <summary>
    /// 退出房间成功
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_QuitRoomSuc : GameMsgBase
    {
        /// <summary>
        /// 退出的房间类型
        /// </summary>
        public byte m_nRoomType = 0;
        /// <summary>
        /// 退出类型
        /// </summary>
        public ERoomQuitType m_nQuitType;
        /// <summary>
        /// 退出到何处
        /// </summary>
        public ERoomQuitTo m_nQuitTo;
        /// <summary>
        /// 如果是被踢出, 则这是踢人者
        /// </summary>
        public uint m_nKicker = 0;

        public GameMsg_S2C_QuitRoomSuc()
            : base(GameMsgType.MSG_S2C_QuitRoomSuc)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Three single-byte fields, two of them cast to enums, then the kicker's uint ID. The
            // ID is read whatever the quit type, so it is always present on the wire.
            m_nRoomType = DataIn.GetByte();
            m_nQuitType = (ERoomQuitType)DataIn.GetByte();
            m_nQuitTo = (ERoomQuitTo)DataIn.GetByte();
            m_nKicker = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_QuitRoomSuc();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_QuitRoomFail
    /// <summary>
    /// 退出房间失败
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_QuitRoomFail : GameMsgBase
    {
        public EQuitRoomRes m_nError;

        public GameMsg_S2C_QuitRoomFail()
            : base(GameMsgType.MSG_S2C_QuitRoomFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // One byte cast to EQuitRoomRes.
            m_nError = (EQuitRoomRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_QuitRoomFail();
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_C2S_KickPlayer
    /// <summary>
    /// 踢出角色
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_KickPlayer : GameMsgBase
    {
        public Int16 m_nPos;

        public GameMsg_C2S_KickPlayer()
            : base(GameMsgType.MSG_C2S_KickPlayer)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The player to remove is chosen by seat position as a short, the same type as
            // RoomPlayerInfo.m_nRoomPos, rather than by role ID.
            DataOut.PutShort(m_nPos);
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_KickPlayerFail
    /// <summary>
    /// 踢出角色失败
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_KickPlayerFail : GameMsgBase
    {
        public EKickPlayerRes m_nError;

        public GameMsg_S2C_KickPlayerFail()
            : base(GameMsgType.MSG_S2C_KickPlayerFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // One byte cast to EKickPlayerRes.
            m_nError = (EKickPlayerRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_KickPlayerFail();
        }
    }
    #endregion

    #endregion
}
