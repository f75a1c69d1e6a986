/*
 * Holds the item-system messages: server-to-client classes fill their fields from a NetReadBuffer
 * in doDecode, and client-to-server classes write fields to a NetWriteBuffer in doEncode. Small
 * record types (Item, ClothGroupInfo, Handbook, RewardItemElem) decode themselves and are embedded
 * in those messages; Item appears in both the sync and the update message, so its field order
 * governs both. Every list on the wire is a ushort count followed by that many entries. Each reply
 * class has a static CreateMsg factory returning an empty instance for the decoder to fill, and
 * every bool-returning decode or encode here returns true without checking the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{
    /// <summary>
    /// One inventory entry as the server sends it, shared by GameMsg_S2C_Item_Sync and
    /// GameMsg_S2C_Item_Update, so its layout must match in both.
    /// </summary>
    public class Item
    {
        public Int64 m_nID;       //装备唯一id
        public uint m_nType;    //装备类型
        public uint m_nCount;   //数量
        public uint m_nExpiredTime; //过期时间
        public bool m_bEquiped; //是否已经装备
        /// <summary>
        /// Reads in a fixed order (Int64 ID, uint type, uint count, uint expiry, bool equipped);
        /// reordering these lines shifts every later field of the enclosing message.
        /// </summary>
        public bool DoDecode(NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetInt64();
            m_nType = DataIn.GetUInt();
            m_nCount = DataIn.GetUInt();
            m_nExpiredTime = DataIn.GetUInt();
            m_bEquiped = DataIn.GetBool();
            return true;
        }
    }
    /// <summary>
    /// Bulk item list from the server; each decode appends to m_listItems, so an instance holds
    /// every item it has decoded.
    /// </summary>
    public class GameMsg_S2C_Item_Sync:GameMsgBase
    {
        public List<Item> m_listItems = new List<Item>();
        public bool m_bEnd;
        public static GameMsg_S2C_Item_Sync CreateMsg()
        {
            return new GameMsg_S2C_Item_Sync();
        }
        public GameMsg_S2C_Item_Sync()
            :base(GameMsgType.MSG_S2C_Item_Sync)
        {
        }
        /// <summary>
        /// The end flag comes before the count. A count of 0 still sets m_bEnd and leaves the list
        /// unchanged; since the count is a ushort, one message holds at most 65535 items.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_bEnd = DataIn.GetBool();
            ushort nCounts = DataIn.GetUShort();
            for (int i = 0; i < nCounts; ++i)
            {
                Item item = new Item();
                item.DoDecode(DataIn);
                m_listItems.Add(item);
            }
            return true;
        }
    }
    /// <summary>
    /// Request to use items of one type; m_nCount and m_nOptional are bytes, so one request can ask
    /// for at most 255 uses.
    /// </summary>
    public class GameMsg_C2S_Item_Use:GameMsgBase
    {
        public uint m_nType;    //装备类型
        public byte m_nCount;   //使用数量
        public byte m_nOptional;    //可选奖励

        public GameMsg_C2S_Item_Use()
            : base(GameMsgType.MSG_C2S_Item_Use)
        {
        }
        /// <summary>
        /// Layout is the uint type followed by the two single bytes, in this order.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(this.m_nType);
            DataOut.PutByte(m_nCount);
            DataOut.PutByte(m_nOptional);
            return true;
        }
    }
    /// <summary>
    /// Reply holding only a uint result code; the select, rename, synthesize, decompose and
    /// handbook-reward replies below share this one-field shape.
    /// </summary>
    public class GameMsg_S2C_Item_UseRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public static GameMsg_S2C_Item_UseRes CreateMsg()
        {
            return new GameMsg_S2C_Item_UseRes();
        }
        public GameMsg_S2C_Item_UseRes()
            : base(GameMsgType.MSG_S2C_Item_UseRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }
    public class GameMsg_S2C_Item_OpenGiftRes : GameMsgBase
    {
        public List<RewardItemElem> m_listItems = new List<RewardItemElem>();

        public static GameMsg_S2C_Item_OpenGiftRes CreateMsg()
        {
            return new GameMsg_S2C_Item_OpenGiftRes();
        }
        public GameMsg_S2C_Item_OpenGiftRes()
            : base(GameMsgType.MSG_S2C_Item_OpenGiftRes)
        {
        }
        /// <summary>
        /// A ushort count and then that many RewardItemElem records, each read as item ID, count
        /// and m_nMatune.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count; ++i)
            {
                RewardItemElem item = new RewardItemElem();
                item.doDecode(DataIn);
                m_listItems.Add(item);
            }
            return true;
        }
    }
    /// <summary>
    /// Inventory change set; despite the set names, both fields are Lists, so repeated IDs or items
    /// are kept as sent.
    /// </summary>
    public class GameMsg_S2C_Item_Update:GameMsgBase
    {
        public List<Int64>  m_setDelete = new List<Int64>();
        public List<Item>   m_setUpdate = new List<Item>();
        public static GameMsg_S2C_Item_Update CreateMsg()
        {
            return new GameMsg_S2C_Item_Update();
        }
        public GameMsg_S2C_Item_Update()
            : base(GameMsgType.MSG_S2C_Item_Update)
        {
        }
        /// <summary>
        /// Two sections in a fixed order: a ushort count of Int64 IDs for m_setDelete, then a
        /// second ushort count of Item records for m_setUpdate. nCounts is reused for the second
        /// count, so the sections cannot be swapped without changing both loops.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ushort nCounts = DataIn.GetUShort();
            for (int i = 0; i < nCounts; ++i)
            {
                m_setDelete.Add(DataIn.GetInt64());
            }
            nCounts = DataIn.GetUShort();
            for (int i = 0; i < nCounts; ++i)
            {
                Item item = new Item();
                item.DoDecode(DataIn);
                m_setUpdate.Add(item);
            }
            return true;
        }
    }


    /// <summary>
    /// One outfit group: byte group ID, a name read with GetPerfixString, then a ushort count of
    /// position-to-item-ID pairs.
    /// </summary>
    public class ClothGroupInfo
    {
        public byte   m_nGroupID = 0;
        public string m_strGroupName = "";
        public Dictionary<byte, Int64> m_mapClothes = new Dictionary<byte, Int64>();
        public void DoDecode(NetReadBuffer DataIn)
        {
            m_nGroupID = DataIn.GetByte();
            m_strGroupName = DataIn.GetPerfixString();

            ushort nCounts = DataIn.GetUShort();
            for (int i = 0; i < nCounts; ++i)
            {
                // C# evaluates arguments left to right, so the byte position is read before its
                // Int64 item ID. Dictionary.Add throws ArgumentException if a position repeats,
                // which ends the decode; as keys are bytes, at most 256 distinct positions exist.
                m_mapClothes.Add(DataIn.GetByte(), DataIn.GetInt64() );
            }
        }
    }

    public class GameMsg_S2C_Item_SyncClothGroup:GameMsgBase
    {
        public byte m_nCurGroupID;
        public List<ClothGroupInfo> m_listClothGroup = new List<ClothGroupInfo>();
        public static GameMsg_S2C_Item_SyncClothGroup CreateMsg()
        {
            return new GameMsg_S2C_Item_SyncClothGroup();
        }
        public GameMsg_S2C_Item_SyncClothGroup()
            : base(GameMsgType.MSG_S2C_Item_SyncClothGroup)
        {
        }

        /// <summary>
        /// The currently selected group ID is read first, then a ushort count of ClothGroupInfo
        /// records, each of which reads its own nested pair list.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nCurGroupID = DataIn.GetByte();
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; ++i)
            {
                ClothGroupInfo newInfo = new ClothGroupInfo();
                newInfo.DoDecode(DataIn);
                m_listClothGroup.Add(newInfo);
            }
            return true;
        }
    }

    /// <summary>
    /// Selects a group by sending only its byte ID.
    /// </summary>
    public class GameMsg_C2S_Item_SelectClothGroup:GameMsgBase
    {
        public byte m_nGroupID;

        public GameMsg_C2S_Item_SelectClothGroup()
            : base(GameMsgType.MSG_C2S_Item_SelectClothGroup)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nGroupID);
            return true;
        }
    }

    public class GameMsg_S2C_Item_SelectClothGroupRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public static GameMsg_S2C_Item_SelectClothGroupRes CreateMsg()
        {
            return new GameMsg_S2C_Item_SelectClothGroupRes();
        }
        public GameMsg_S2C_Item_SelectClothGroupRes()
            : base(GameMsgType.MSG_S2C_Item_SelectClothGroupRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }

    public class GameMsg_C2S_Item_UpdateClothGroup:GameMsgBase
    {
        public byte m_nGroupID;
        public Dictionary<byte, Int64> m_mapClothes = new Dictionary<byte,long>();

        public GameMsg_C2S_Item_UpdateClothGroup()
            : base(GameMsgType.MSG_C2S_Item_UpdateClothGroup)
        {
        }
        /// <summary>
        /// Written as group ID, ushort entry count, then position and item ID pairs. Keys are
        /// bytes, so Count is at most 256 and the ushort cast never truncates. Dictionary
        /// enumeration order is unspecified, but each position is followed directly by its own
        /// value, so pairs stay matched.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nGroupID);
            DataOut.PutUShort((ushort)m_mapClothes.Count);
            foreach (byte position in m_mapClothes.Keys)
            {
                DataOut.PutByte(position);
                DataOut.PutInt64(m_mapClothes[position]);
            }
            return true;
        }
    }
    public class GameMsg_S2C_Item_UpdateClothGroupRes : GameMsgBase
    {
        public UInt32 m_nMsgCode;
        public Byte m_nGroupID;
        public Int64 m_nErrorItem;
        public Dictionary<byte, Int64> m_mapClothes = new Dictionary<byte, long>();

        public static GameMsg_S2C_Item_UpdateClothGroupRes CreateMsg()
        {
            return new GameMsg_S2C_Item_UpdateClothGroupRes();
        }
        public GameMsg_S2C_Item_UpdateClothGroupRes()
            : base(GameMsgType.MSG_S2C_Item_UpdateClothGroupRes)
        {
        }
        /// <summary>
        /// Reads result code, group ID and an Int64 m_nErrorItem, then the pair list in the same
        /// position-then-ID layout the request writes; a repeated position makes Dictionary.Add
        /// throw.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nGroupID = DataIn.GetByte();
            m_nErrorItem = DataIn.GetInt64();
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; ++i)
            {
                byte nPosition = DataIn.GetByte();
                Int64 nItemID = DataIn.GetInt64();
                m_mapClothes.Add(nPosition, nItemID);
            }
            return true;
        }
    }

    public class GameMsg_C2S_Item_RenameClothGroup:GameMsgBase
    {
        public byte m_nGroupID;
        public string m_strName;
        public GameMsg_C2S_Item_RenameClothGroup()
            : base(GameMsgType.MSG_C2S_Item_RenameClothGroup)
        {
        }
        /// <summary>
        /// The byte group ID and then the name; how the string is framed is decided by
        /// NetWriteBuffer.PutString.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nGroupID);
            DataOut.PutString(m_strName);
            return true;
        }
    }
    public class GameMsg_S2C_Item_RenameClothGroupRes : GameMsgBase
    {
        public UInt32 m_nMsgCode;
        public static GameMsg_S2C_Item_RenameClothGroupRes CreateMsg()
        {
            return new GameMsg_S2C_Item_RenameClothGroupRes();
        }
        public GameMsg_S2C_Item_RenameClothGroupRes()
            : base(GameMsgType.MSG_S2C_Item_RenameClothGroupRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }

    public class GameMsg_C2S_Item_Synthesize:GameMsgBase
    {
        public uint m_nFormulaID;
        public ushort m_nCount;
        public GameMsg_C2S_Item_Synthesize()
            : base(GameMsgType.MSG_C2S_Item_Synthesize)
        {
        }
        /// <summary>
        /// Formula ID as a uint then the count as a ushort, so one request asks for at most 65535.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nFormulaID);
            DataOut.PutUShort(m_nCount);
            return true;
        }
    }

    public class GameMsg_S2C_Item_SynthesizeRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public static GameMsg_S2C_Item_SynthesizeRes CreateMsg()
        {
            return new GameMsg_S2C_Item_SynthesizeRes();
        }
        public GameMsg_S2C_Item_SynthesizeRes()
            : base(GameMsgType.MSG_S2C_Item_SynthesizeRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }


    public class GameMsg_C2S_Item_Decompose:GameMsgBase
    {
        public Int64 m_nID;
        public byte m_nCount;

        public GameMsg_C2S_Item_Decompose()
            : base(GameMsgType.MSG_C2S_Item_Decompose)
        {
        }
        /// <summary>
        /// Int64 item ID then a byte count, so one request covers at most 255.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutInt64(m_nID);
            DataOut.PutByte(m_nCount);
            return true;
        }
    }
    public class GameMsg_S2C_Item_DecomposeRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public static GameMsg_S2C_Item_DecomposeRes CreateMsg()
        {
            return new GameMsg_S2C_Item_DecomposeRes();
        }
        public GameMsg_S2C_Item_DecomposeRes()
            : base(GameMsgType.MSG_S2C_Item_DecomposeRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }

    /// <summary>
    /// One handbook entry; doDecode fills it from the wire, and Update copies another entry's state
    /// and finished list into this one.
    /// </summary>
    public class Handbook
    {
        public Handbook( )
        {
        }
        public ushort m_nId;
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nId = DataIn.GetUShort();
            // The byte is cast straight to EHandlbookState; a value with no named member still
            // becomes an enum value instead of failing.
            m_nState = (EHandlbookState)DataIn.GetByte();
            // Clearing first makes a repeated decode replace the finished list rather than append.
            // The count in the for initializer is read once, before the first uint.
            m_listFinished.Clear();
            for (int i = 0, count = DataIn.GetUShort(); i < count; i++)
                m_listFinished.Add(DataIn.GetUInt());
        }
        public EHandlbookState m_nState = EHandlbookState.EHandbookState_Init;
        public List<uint> m_listFinished = new List<uint>();
        /// <summary>
        /// Copies element by element into this object's own list, so later changes to
        /// data.m_listFinished do not reach it; m_nId is left unchanged.
        /// </summary>
        public void Update(Handbook data)
        {
            m_nState = data.m_nState;
            m_listFinished.Clear();
            data.m_listFinished.ForEach(i => { m_listFinished.Add(i); });
        }
    }

    public class GameMsg_S2C_Item_SyncHandbook : GameMsgBase
    {
        public static GameMsg_S2C_Item_SyncHandbook CreateMsg()
        {
            return new GameMsg_S2C_Item_SyncHandbook();
        }
        public GameMsg_S2C_Item_SyncHandbook()
            : base(GameMsgType.MSG_S2C_Item_SyncHandbook)
        {
        }
        /// <summary>
        /// Linear scan with no early exit: when several entries share an ID the last one is
        /// returned, and null when none match.
        /// </summary>
        private Handbook GetHandbookBy(ushort Id)
        {
            Handbook handbook = null;
            for (int i = 0, count = m_listHandbook.Count; i < count; i++ )
            {
                if (m_listHandbook[i].m_nId == Id)
                    handbook = m_listHandbook[i];
            }
            return handbook;
        }

        public List<Handbook> m_listHandbook = new List<Handbook>();

        /// <summary>
        /// A ushort count then that many Handbook records, each appended to m_listHandbook in wire
        /// order.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            int count = DataIn.GetUShort();
            Handbook handbook = null;
            for ( int i = 0 ; i < count ; ++ i )
            {
                handbook = new Handbook();
                handbook.doDecode(DataIn);
                m_listHandbook.Add(handbook);
            }
            return true;
        }
    }

    /// <summary>
    /// Asks for one handbook's reward by its ushort ID.
    /// </summary>
    public class GameMsg_C2S_Item_GetHandbookReward : GameMsgBase
    {
        public ushort m_nHandbookID;
        public GameMsg_C2S_Item_GetHandbookReward()
            : base(GameMsgType.MSG_C2S_Item_GetHandbookReward)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nHandbookID);
            return true;
        }
    }
    public class GameMsg_S2C_Item_GethandbookRewardRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public static GameMsg_S2C_Item_GethandbookRewardRes CreateMsg()
        {
            return new GameMsg_S2C_Item_GethandbookRewardRes();
        }
        public GameMsg_S2C_Item_GethandbookRewardRes()
            : base(GameMsgType.MSG_S2C_Item_GethandbookRewardRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }

    /// <summary>
    /// One reward line: item ID, count and a signed m_nMatune. doDecode and doEncode use the same
    /// uint, uint, int order, so an encoded element decodes back to the same values.
    /// </summary>
    public class RewardItemElem
    {
        public uint m_nItemID;
        public uint m_nCount;
        public int m_nMatune;
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nItemID = DataIn.GetUInt();
            m_nCount = DataIn.GetUInt();
            m_nMatune = DataIn.GetInt();
        }
        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nItemID);
            DataOut.PutUInt(m_nCount);
            DataOut.PutInt(m_nMatune);
        }
    }
}
