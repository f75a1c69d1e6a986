/*
 * Defines the sprite-feature messages exchanged with the game server. Request classes write their
 * public fields in doEncode, and response classes fill their public fields from the buffer in
 * doDecode. Each class passes its GameMsgType to the GameMsgBase constructor, and each response
 * also offers a static CreateMsg that returns a fresh instance typed as GameMsgBase. The order of
 * the Get or Put calls is the wire layout and must match the other side exactly. Variable-length
 * parts arrive as a ushort count followed by that many elements, which are appended to lists
 * created with the instance; SpriteExchangeInfo and SpriteMagicArrayInfo each decode one such
 * element for the response that owns the list.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
namespace UnityGMClient
{
    //------------------------------------------
    //精灵进化
    //------------------------------------------
    public class GameMsg_S2C_Sprite_EvolveRes : GameMsgBase
    {
        /// <summary>
        /// Passing MSG_S2C_Sprite_EvolveRes to the base ties this class to that message type; every
        /// class below follows the same pattern with its own type.
        /// </summary>
        public GameMsg_S2C_Sprite_EvolveRes() : base(GameMsgType.MSG_S2C_Sprite_EvolveRes)
        {
        }
        /// <summary>
        /// Reads the result byte, then a ushort count, then that many strings read with
        /// GetPerfixString into m_listOtherSprites. It returns false only when the buffer is null
        /// and makes no other check on the data.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Calling a Get method on a null buffer would throw, so a null input is reported as
            // false before any read.
            if (null == DataIn)
            {
                return false;
            }
            // The byte is cast straight to the enum, so a value with no named member still becomes
            // an ESpriteEvolveRes instead of failing.
            m_nRes = (ESpriteEvolveRes)DataIn.GetByte();
            // The count comes before the entries. With a count of 3 the loop reads three strings;
            // with 0 it reads nothing and the list stays empty.
            ushort nSpriteCount = DataIn.GetUShort();
            for (int i = 0; i < nSpriteCount; i++)
            {
                m_listOtherSprites.Add(DataIn.GetPerfixString());
            }
            return true;
        }

        /// <summary>
        /// Static factory returning a new, empty response typed as GameMsgBase, so code that only
        /// knows the base type can create one and then call doDecode on it.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_EvolveRes();
        }

        public ESpriteEvolveRes m_nRes;
        /// <summary>
        /// Created with the instance and only appended to by doDecode, so decoding twice into the
        /// same object adds the second batch after the first.
        /// </summary>
        public List<string> m_listOtherSprites = new List<string>();
    } //end of class

    //------------------------------------------
    //孵化
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_Hatch : GameMsgBase
    {
        public GameMsg_C2S_Sprite_Hatch() : base(GameMsgType.MSG_C2S_Sprite_Hatch)
        {
        }
        /// <summary>
        /// Writes the hatch type as one byte, then m_nHatchEgg. The cast sends the enum as a single
        /// byte, so its values must fit in 0 to 255. The two bytes go out in this order.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte((byte)m_nHatchType);
            DataOut.PutByte(m_nHatchEgg);
            return true;
        }
        public ESpriteHatchType m_nHatchType;
        public byte m_nHatchEgg;
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_HatchRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_HatchRes() : base(GameMsgType.MSG_S2C_Sprite_HatchRes)
        {
        }
        /// <summary>
        /// Uses the same layout as the evolve response, except that each entry is a ushort ID
        /// instead of a string: a result byte, a ushort count, then count ushort values into
        /// m_listHatchID.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteHatchRes)DataIn.GetByte();
            ushort nSpriteCount = DataIn.GetUShort();
            for (int i = 0; i < nSpriteCount; i++)
            {
                m_listHatchID.Add(DataIn.GetUShort());
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_HatchRes();
        }

        public ESpriteHatchRes m_nRes;
        /// <summary>
        /// Like the other response lists, it starts empty with each new instance and grows only
        /// during doDecode.
        /// </summary>
        public List<ushort> m_listHatchID = new List<ushort>();
    } //end of class

    //------------------------------------------
    //游戏兑换
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_GetExchangeList : GameMsgBase
    {
        public GameMsg_C2S_Sprite_GetExchangeList() : base(GameMsgType.MSG_C2S_Sprite_GetExchangeList)
        {
        }
        /// <summary>
        /// Writes nothing, so the request is identified only by the message type given to the base
        /// constructor. The other empty doEncode overrides below work the same way.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    /// <summary>
    /// Holds one entry of the exchange list and decodes itself from a buffer the owning response is
    /// already reading. It must consume exactly its own fields so that the buffer is left at the
    /// start of the next entry.
    /// </summary>
    public class SpriteExchangeInfo
    {
        public ushort m_nExchangeID;
        public bool m_bValid;
        public bool m_bLocked;

        /// <summary>
        /// Reads a ushort ID and then two bools, in that order. It has no null check of its own,
        /// relies on the caller's buffer, and always returns true.
        /// </summary>
        public bool doDecode(NetReadBuffer DataIn)
        {
            m_nExchangeID = DataIn.GetUShort();
            m_bValid = DataIn.GetBool();
            m_bLocked = DataIn.GetBool();
            return true;
        }
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_GetExchangeListRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_GetExchangeListRes() : base(GameMsgType.MSG_S2C_Sprite_GetExchangeListRes)
        {
        }
        /// <summary>
        /// Reads m_nRefreshCount, then a ushort entry count, then that many SpriteExchangeInfo
        /// records, each decoded from the same buffer before it is added.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRefreshCount = DataIn.GetUShort();
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; i++)
            {
                // A new object for each entry keeps the list elements distinct; reusing one object
                // would make every entry refer to the last decoded values.
                SpriteExchangeInfo pInfo = new SpriteExchangeInfo();
                // The return value is not checked, so the entry is added whatever doDecode
                // returns.
                pInfo.doDecode(DataIn);
                m_listExchange.Add(pInfo);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_GetExchangeListRes();
        }
        public ushort m_nRefreshCount;
        public List<SpriteExchangeInfo> m_listExchange = new List<SpriteExchangeInfo>();
    } //end of class

    //------------------------------------------
    //刷新
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_ExchangeRefresh : GameMsgBase
    {
        public GameMsg_C2S_Sprite_ExchangeRefresh() : base(GameMsgType.MSG_C2S_Sprite_ExchangeRefresh)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    //服务器刷新回应
    public class GameMsg_S2C_Sprite_ExchangeRefreshRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_ExchangeRefreshRes() : base(GameMsgType.MSG_S2C_Sprite_ExchangeRefreshRes)
        {
        }
        /// <summary>
        /// Decodes only the result byte, cast to ESpriteExchangeRefreshRes.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteExchangeRefreshRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_ExchangeRefreshRes();
        }

        public ESpriteExchangeRefreshRes m_nRes;
    } //end of class

    //------------------------------------------
    //解锁
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_ExchangeUnlock : GameMsgBase
    {
        public GameMsg_C2S_Sprite_ExchangeUnlock() : base(GameMsgType.MSG_C2S_Sprite_ExchangeUnlock)
        {
        }
        /// <summary>
        /// Sends the ID of the exchange entry as a ushort, the same kind of value that
        /// SpriteExchangeInfo carries in m_nExchangeID.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nExchangeID);
            return true;
        }
        public ushort m_nExchangeID;
    } //end of class

    //服务器解锁回应
    public class GameMsg_S2C_Sprite_ExchangeUnlockRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_ExchangeUnlockRes() : base(GameMsgType.MSG_S2C_Sprite_ExchangeUnlockRes)
        {
        }
        /// <summary>
        /// Reads the result byte and then the ushort exchange ID, so the decoded result is paired
        /// with the entry it names.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteExchangeUnlockRes)DataIn.GetByte();
            m_nExchangeID = DataIn.GetUShort();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_ExchangeUnlockRes();
        }

        public ESpriteExchangeUnlockRes m_nRes;
        public ushort m_nExchangeID;
    } //end of class

    //------------------------------------------
    //兑换请求
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_Exchange : GameMsgBase
    {
        public GameMsg_C2S_Sprite_Exchange() : base(GameMsgType.MSG_C2S_Sprite_Exchange)
        {
        }
        /// <summary>
        /// Uses the same one-field layout as the unlock request: only the ushort exchange ID.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nExchangeID);
            return true;
        }
        public ushort m_nExchangeID;
    } //end of class

    //服务器兑换回应
    public class GameMsg_S2C_Sprite_ExchangeRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_ExchangeRes() : base(GameMsgType.MSG_S2C_Sprite_ExchangeRes)
        {
        }
        /// <summary>
        /// Mirrors the unlock response: a result byte, then the ushort exchange ID.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteExchangeRes)DataIn.GetByte();
            m_nExchangeID = DataIn.GetUShort();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_ExchangeRes();
        }

        public ESpriteExchangeRes m_nRes;
        public ushort m_nExchangeID;
    } //end of class

    //------------------------------------------
    // 获取法阵信息
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_GetMagicArrayList : GameMsgBase
    {
        public GameMsg_C2S_Sprite_GetMagicArrayList() : base(GameMsgType.MSG_C2S_Sprite_GetMagicArrayList)
        {
        }
        /// <summary>
        /// Sends no payload; the message type alone forms the request.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    /// <summary>
    /// Describes one slot of the magic array: a position byte, a locked flag and a sprite ID
    /// string, read in that order.
    /// </summary>
    public class SpriteMagicArrayInfo
    {
        public byte m_nPos;
        public bool m_bLocked;
        public string m_strSpriteID;

        /// <summary>
        /// Reads the position, the locked flag and the string via GetPerfixString. Like
        /// SpriteExchangeInfo, it uses the buffer without a null check and always returns true.
        /// </summary>
        public bool doDecode(NetReadBuffer DataIn)
        {
            m_nPos = DataIn.GetByte();
            m_bLocked = DataIn.GetBool();
            m_strSpriteID = DataIn.GetPerfixString();
            return true;
        }
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_GetMagicArrayListRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_GetMagicArrayListRes() : base(GameMsgType.MSG_S2C_Sprite_GetMagicArrayListRes)
        {
        }
        /// <summary>
        /// Reads the int m_nCountDown first, then a ushort count and that many SpriteMagicArrayInfo
        /// slots. With a count of 2, the buffer holds an int, the ushort 2, then two
        /// byte-bool-string records.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nCountDown = DataIn.GetInt();
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; i++)
            {
                SpriteMagicArrayInfo pInfo = new SpriteMagicArrayInfo();
                pInfo.doDecode(DataIn);
                m_listSprites.Add(pInfo);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_GetMagicArrayListRes();
        }
        /// <summary>
        /// Read as a signed int ahead of the slot list, unlike the byte and ushort fields around
        /// it.
        /// </summary>
        public int m_nCountDown;
        public List<SpriteMagicArrayInfo> m_listSprites = new List<SpriteMagicArrayInfo>();
    } //end of class

    //------------------------------------------
    // 法阵解锁
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_MagicArrayUnlock : GameMsgBase
    {
        public GameMsg_C2S_Sprite_MagicArrayUnlock() : base(GameMsgType.MSG_C2S_Sprite_MagicArrayUnlock)
        {
        }
        /// <summary>
        /// Sends only the one-byte slot position, the same kind of m_nPos value that
        /// SpriteMagicArrayInfo reports for each slot.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nPos);
            return true;
        }
        public byte m_nPos;
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_MagicArrayUnlockRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_MagicArrayUnlockRes() : base(GameMsgType.MSG_S2C_Sprite_MagicArrayUnlockRes)
        {
        }
        /// <summary>
        /// Carries the result alone; this response does not echo back the slot position.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteMagicArrayUnlockRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_MagicArrayUnlockRes();
        }

        public ESpriteMagicArrayUnlockRes m_nRes;
    } //end of class

    //------------------------------------------
    // 法阵列表替换
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_MagicArrayReplace : GameMsgBase
    {
        public GameMsg_C2S_Sprite_MagicArrayReplace() : base(GameMsgType.MSG_C2S_Sprite_MagicArrayReplace)
        {
        }
        /// <summary>
        /// Writes the slot position byte, then m_strReplaceID with PutString. The string field has
        /// no initializer, so it stays null unless the caller assigns it before encoding.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nPos);
            DataOut.PutString(m_strReplaceID);
            return true;
        }
        public byte m_nPos;
        public string m_strReplaceID;
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_MagicArrayReplaceRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_MagicArrayReplaceRes() : base(GameMsgType.MSG_S2C_Sprite_MagicArrayReplaceRes)
        {
        }
        /// <summary>
        /// Decodes the result byte only.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteMagicArrayReplaceRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_MagicArrayReplaceRes();
        }

        public ESpriteMagicArrayReplaceRes m_nRes;
    } //end of class

    //------------------------------------------
    // 加速领取
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_MagicArraySpeedUp : GameMsgBase
    {
        public GameMsg_C2S_Sprite_MagicArraySpeedUp() : base(GameMsgType.MSG_C2S_Sprite_MagicArraySpeedUp)
        {
        }
        /// <summary>
        /// Because the field is a short, the requested reduction is limited to the range -32768 to
        /// 32767 and is written as a 16-bit value.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutShort(m_nReduceTime);
            return true;
        }
        public short m_nReduceTime;
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_MagicArraySpeedUpRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_MagicArraySpeedUpRes() : base(GameMsgType.MSG_S2C_Sprite_MagicArraySpeedUpRes)
        {
        }
        /// <summary>
        /// Reads four fields in a fixed order: a result byte, two shorts and an int. Swapping the
        /// two short reads would quietly swap m_nReduceTime and m_nCalcTime, because both have the
        /// same width.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteMagicArraySpeedUpRes)DataIn.GetByte();
            m_nReduceTime = DataIn.GetShort();
            m_nCalcTime = DataIn.GetShort();
            m_nCountDown = DataIn.GetInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_MagicArraySpeedUpRes();
        }

        public ESpriteMagicArraySpeedUpRes m_nRes;
        public short m_nReduceTime;
        public short m_nCalcTime;
        /// <summary>
        /// This field is wider than the two short fields, matching the int countdown used in the
        /// magic array list and receive responses.
        /// </summary>
        public int m_nCountDown;
    } //end of class

    //------------------------------------------
    // 领取法术
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_MagicArrayReceive : GameMsgBase
    {
        public GameMsg_C2S_Sprite_MagicArrayReceive() : base(GameMsgType.MSG_C2S_Sprite_MagicArrayReceive)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    //服务器回应
    public class GameMsg_S2C_Sprite_MagicArrayReceiveRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_MagicArrayReceiveRes() : base(GameMsgType.MSG_S2C_Sprite_MagicArrayReceiveRes)
        {
        }
        /// <summary>
        /// Reads the result, then the int countdown, then a ushort count of ushort magic IDs. For a
        /// count of 2, the loop appends two IDs in the order received.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
            {
                return false;
            }
            m_nRes = (ESpriteMagicArrayReceiveRes)DataIn.GetByte();
            m_nCountDown = DataIn.GetInt();
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; i++)
            {
                m_listMagicID.Add(DataIn.GetUShort());
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_MagicArrayReceiveRes();
        }

        public ESpriteMagicArrayReceiveRes m_nRes;
        public int m_nCountDown;
        public List<ushort> m_listMagicID = new List<ushort>();
    } //end of class

    //------------------------------------------
    // 携带技能触发
    //------------------------------------------
    public class GameMsg_S2C_Sprite_CarrySkillTrigger : GameMsgBase
    {
        public GameMsg_S2C_Sprite_CarrySkillTrigger() : base(GameMsgType.MSG_S2C_Sprite_CarrySkillTrigger)
        {
        }
        /// <summary>
        /// Reads nothing and returns true for any buffer, including null, because the message
        /// carries no payload beyond its type.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_CarrySkillTrigger();
        }
    } //end of class

    //------------------------------------------
    // 领取携带技能奖励
    //------------------------------------------
    public class GameMsg_C2S_Sprite_GetCarrySkillReward : GameMsgBase
    {
        public GameMsg_C2S_Sprite_GetCarrySkillReward() : base(GameMsgType.MSG_C2S_Sprite_GetCarrySkillReward)
        {
        }
        /// <summary>
        /// Sends no payload; the reward request is identified only by its message type.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_GetCarrySkillRewardRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_GetCarrySkillRewardRes() : base(GameMsgType.MSG_S2C_Sprite_GetCarrySkillRewardRes)
        {
        }
        /// <summary>
        /// Reads a uint sprite type ID, then the ushort m_nTirggerCount, and returns false only on
        /// a null buffer.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn == null)
            {
                return false;
            }
            m_nSpriteTypeID = DataIn.GetUInt();
            m_nTirggerCount = DataIn.GetUShort();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_GetCarrySkillRewardRes();
        }

        public uint m_nSpriteTypeID;
        public ushort m_nTirggerCount;
    } //end of class

    //------------------------------------------
    // 抓精灵
    //------------------------------------------
    public class GameMsg_C2S_Sprite_Catch : GameMsgBase
    {
        public GameMsg_C2S_Sprite_Catch() : base(GameMsgType.MSG_C2S_Sprite_Catch)
        {
        }
        /// <summary>
        /// Sends m_nPoint as a ushort, so values from 0 to 65535 fit.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nPoint);
            return true;
        }
        public ushort m_nPoint;
    } //end of class

    public class GameMsg_S2C_Sprite_CatchRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_CatchRes() : base(GameMsgType.MSG_S2C_Sprite_CatchRes)
        {
        }
        /// <summary>
        /// Reads the single result byte and casts it to ESpriteCatchRes, as the other responses do.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteCatchRes)DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_CatchRes();
        }

        public ESpriteCatchRes m_nRes;
    } //end of class

    //------------------------------------------
    // 摇老虎机
    //------------------------------------------
    public class GameMsg_C2S_Sprite_DoSlotMachine : GameMsgBase
    {
        public GameMsg_C2S_Sprite_DoSlotMachine() : base(GameMsgType.MSG_C2S_Sprite_DoSlotMachine)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_DoSlotMachineRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_DoSlotMachineRes() : base(GameMsgType.MSG_S2C_Sprite_DoSlotMachineRes)
        {
        }
        /// <summary>
        /// Reads the result, reward level and remaining count as single bytes, then a ushort count
        /// of RewardItemElem entries. Each entry is decoded from the same buffer by its own
        /// doDecode, whose return value is not checked.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteDoSlotMachineRes)DataIn.GetByte();
            m_nRewardLv = DataIn.GetByte();
            m_nLeftCount = DataIn.GetByte();
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count; ++i)
            {
                RewardItemElem reward = new RewardItemElem();
                reward.doDecode(DataIn);
                m_listItems.Add(reward);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_DoSlotMachineRes();
        }

        public ESpriteDoSlotMachineRes m_nRes;
        public byte m_nRewardLv;
        /// <summary>
        /// A byte, so the remaining count received lies between 0 and 255.
        /// </summary>
        public byte m_nLeftCount;
        public List<RewardItemElem> m_listItems = new List<RewardItemElem>();
    } //end of class

    //------------------------------------------
    // 运动会
    //------------------------------------------
    public class GameMsg_C2S_Sprite_DoSportsMeeting : GameMsgBase
    {
        public GameMsg_C2S_Sprite_DoSportsMeeting() : base(GameMsgType.MSG_C2S_Sprite_DoSportsMeeting)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_DoSportsMeetingRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_DoSportsMeetingRes() : base(GameMsgType.MSG_S2C_Sprite_DoSportsMeetingRes)
        {
        }
        /// <summary>
        /// Uses the same layout as the slot machine response: three bytes, a ushort count, then
        /// that many RewardItemElem entries.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteDoSportsMeetingRes)DataIn.GetByte();
            m_nRewardLv = DataIn.GetByte();
            m_nLeftCount = DataIn.GetByte();
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count; ++i)
            {
                RewardItemElem reward = new RewardItemElem();
                reward.doDecode(DataIn);
                m_listItems.Add(reward);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_DoSportsMeetingRes();
        }

        public ESpriteDoSportsMeetingRes m_nRes;
        public byte m_nRewardLv;
        public byte m_nLeftCount;
        public List<RewardItemElem> m_listItems = new List<RewardItemElem>();
    } //end of class

    //------------------------------------------
    // 运动会押注
    //------------------------------------------
    public class GameMsg_C2S_Sprite_SportsBetting : GameMsgBase
    {
        public GameMsg_C2S_Sprite_SportsBetting() : base(GameMsgType.MSG_C2S_Sprite_SportsBetting)
        {
        }
        /// <summary>
        /// Sends only the betting times, as one byte.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nBettingTimes);
            return true;
        }

        public byte m_nBettingTimes;
    } //end of class

    public class GameMsg_S2C_Sprite_SportsBettingRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_SportsBettingRes() : base(GameMsgType.MSG_S2c_Sprite_SportsBettingRes)
        {
        }
        /// <summary>
        /// Reads the result byte and then the one-byte m_nTimes, in that order.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteSportsBettingRes)DataIn.GetByte();
            m_nTimes = DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_SportsBettingRes();
        }

        public ESpriteSportsBettingRes m_nRes;
        public byte m_nTimes;
    } //end of class

    //------------------------------------------
    // 测灵
    //------------------------------------------
    public class GameMsg_C2S_Sprite_DoTest : GameMsgBase
    {
        public GameMsg_C2S_Sprite_DoTest() : base(GameMsgType.MSG_C2S_Sprite_DoTest)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_DoTestRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_DoTestRes() : base(GameMsgType.MSG_S2C_Sprite_DoTestRes)
        {
        }
        /// <summary>
        /// Field widths differ here, so order matters: a byte result, a byte remaining count, a
        /// short perfect, an int score and a short combo. Reading the int one position earlier
        /// would shift every later value.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteDoTestRes)DataIn.GetByte();
            m_nLeftCount = DataIn.GetByte();
            m_nPerfect = DataIn.GetShort();
            m_nScore = DataIn.GetInt();
            m_nCombo = DataIn.GetShort();
            return true;
        }
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_DoTestRes();
        }
        public ESpriteDoTestRes m_nRes;
        public byte m_nLeftCount;
        public short m_nPerfect;
        public int m_nScore;
        public short m_nCombo;
    } //end of class

    //------------------------------------------
    // 以太灵
    //------------------------------------------
    //客户端发起
    public class GameMsg_C2S_Sprite_DestinyRandom : GameMsgBase
    {
        public GameMsg_C2S_Sprite_DestinyRandom() : base(GameMsgType.MSG_C2S_Sprite_DestinyRandom)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_DestinyRandomRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_DestinyRandomRes() : base(GameMsgType.MSG_S2C_Sprite_DestinyRandomRes)
        {
        }
        /// <summary>
        /// Reads the result byte, then a bool into m_bAngel, then the remaining count byte.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteDestinyRandomRes)DataIn.GetByte();
            m_bAngel = DataIn.GetBool();
            m_nLeftCount = DataIn.GetByte();
            return true;
        }
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_DestinyRandomRes();
        }
        public ESpriteDestinyRandomRes m_nRes;
        public bool m_bAngel;
        public byte m_nLeftCount;
    } //end of class

    //客户端发起
    public class GameMsg_C2S_Sprite_DestinyOpenBox : GameMsgBase
    {
        public GameMsg_C2S_Sprite_DestinyOpenBox() : base(GameMsgType.MSG_C2S_Sprite_DestinyOpenBox)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_DestinyOpenBoxRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_DestinyOpenBoxRes() : base(GameMsgType.MSG_S2C_Sprite_DestinyOpenBoxRes)
        {
        }
        /// <summary>
        /// Reads the result and remaining count bytes, then a ushort count and that many
        /// RewardItemElem entries. A count of 0 leaves m_listItems empty.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteDestinyOpenBoxRes)DataIn.GetByte();
            m_nLeftCount = DataIn.GetByte();
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count; ++i)
            {
                RewardItemElem reward = new RewardItemElem();
                reward.doDecode(DataIn);
                m_listItems.Add(reward);
            }
            return true;
        }
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_DestinyOpenBoxRes();
        }
        public ESpriteDestinyOpenBoxRes m_nRes;
        public byte m_nLeftCount;
        public List<RewardItemElem> m_listItems = new List<RewardItemElem>();
    } //end of class
    //------------------------------------------
    // 果冻挑战牙齿货郎
    //------------------------------------------
    public class GameMsg_C2S_Sprite_ChallengeWitch : GameMsgBase
    {
        public GameMsg_C2S_Sprite_ChallengeWitch() : base(GameMsgType.MSG_C2S_Sprite_ChallengeWitch)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    public class GameMsg_S2C_Sprite_ChallengeWitchRes : GameMsgBase
    {
        public GameMsg_S2C_Sprite_ChallengeWitchRes() : base(GameMsgType.MSG_S2C_Sprite_ChallengeWitchRes)
        {
        }
        /// <summary>
        /// Reads the result byte, then the remaining count byte.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = (ESpriteChallengeWitchRes)DataIn.GetByte();
            m_nLeftCount = DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_ChallengeWitchRes();
        }

        public ESpriteChallengeWitchRes m_nRes;
        public byte m_nLeftCount;
    } //end of class

    public class GameMsg_C2S_Sprite_ChallengeWitchResult : GameMsgBase
    {
        public GameMsg_C2S_Sprite_ChallengeWitchResult() : base(GameMsgType.MSG_C2S_Sprite_ChallengeWitchResult)
        {
        }
        /// <summary>
        /// Sends the outcome as a single bool written with PutBool.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutBool(m_bWin);
            return true;
        }
        public bool m_bWin;
    } //end of class
    //------------------------------------------
    // 果冻结束捕心灵晶石获取过程
    //------------------------------------------
    public class GameMsg_C2S_Sprite_EndCatching : GameMsgBase
    {
        public GameMsg_C2S_Sprite_EndCatching() : base(GameMsgType.MSG_C2S_Sprite_EndCatching)
        {
        }
        /// <summary>
        /// Sends no payload; the message type alone carries the request.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    } //end of class

    //------------------------------------------
    // 果冻使用觉醒技
    //------------------------------------------
    public class GameMsg_C2S_Sprite_UseStarSkill : GameMsgBase
    {
        public GameMsg_C2S_Sprite_UseStarSkill() : base(GameMsgType.MSG_C2S_Sprite_UseStarSkill)
        {
        }
        /// <summary>
        /// Writes the byte m_nUsingStarSkill as the whole payload.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nUsingStarSkill);
            return true;
        }
        public byte m_nUsingStarSkill;
    } //end of class
} //end of namespace
