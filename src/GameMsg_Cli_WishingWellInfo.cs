/*
 * Message types for the wishing well: an empty info request, a refresh of exchange items, an
 * exchange by ID and a wish call, each paired with a server reply. The info reply decodes one
 * CWishingWellExchangeRecord, holding a refresh count and an ID-to-value map. It then reads a
 * ushort-counted list of CWishingWellRecord, stored by well type. The exchange and call replies
 * read a result code first and read a reward list only when that code is 0, so a non-zero code
 * leaves the list empty. Outgoing messages write their fields in the order the server reads them.
 */
using System.Collections.Generic;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_WishingWellInfo : GameMsgBase
    {
        public GameMsg_C2S_WishingWellInfo()
            : base(GameMsgType.MSG_C2S_WishingWellInfo)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_WishingWellInfo : GameMsgBase
    {
        public CWishingWellExchangeRecord m_ExchangeData = new CWishingWellExchangeRecord();
        /// <summary>
        /// Keyed by m_WishingWellType, so there is one record per type; a repeated type in one
        /// reply makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<byte, CWishingWellRecord> m_WishRecord = new Dictionary<byte, CWishingWellRecord>();
        public GameMsg_S2C_WishingWellInfo()
            : base(GameMsgType.MSG_S2C_WishingWellInfo)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The exchange record is read before the well count because it comes first in the
            // buffer.
            m_ExchangeData.doDecode(DataIn);
            ushort nNum = DataIn.GetUShort();
            for (var i = 0; i < nNum; i++)
            {
                CWishingWellRecord Info = new CWishingWellRecord();
                Info.doDecode(DataIn);
                m_WishRecord.Add(Info.m_WishingWellType, Info);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_WishingWellInfo();
        }
    }


    public class CWishingWellExchangeRecord
    {
        public uint m_RefreshTimes = 0;
        public Dictionary<uint, uint> m_DicExchangeData = new Dictionary<uint, uint>();

        public bool doDecode(NetReadBuffer DataIn)
        {
            m_RefreshTimes = DataIn.GetUInt();
            // Pairs follow as ID then value. For example, count 2 reads four uints into two
            // entries, and a repeated ID makes Dictionary.Add throw.
            ushort nCount = DataIn.GetUShort();
            for (var i = 0; i < nCount; ++i)
            {
                uint nID = DataIn.GetUInt();
                uint nValue = DataIn.GetUInt();
                m_DicExchangeData.Add(nID, nValue);
            }
            return true;
        }
    }

    public class CWishingWellRecord
    {
        public byte m_WishingWellType = 0;
        public uint m_AccumulatedCount = 0;
        public uint m_LastFreeTime = 0;
        public uint m_LeftFreeCount = 0;

        public bool doDecode(NetReadBuffer DataIn)
        {
            // Reads one byte and then three uints; the type byte becomes the key in the info
            // reply's map.
            m_WishingWellType = DataIn.GetByte();
            m_AccumulatedCount = DataIn.GetUInt();
            m_LastFreeTime = DataIn.GetUInt();
            m_LeftFreeCount = DataIn.GetUInt();
            return true;
        }
    }

    public class GameMsg_C2S_WishingWellRefreshExchangeItem: GameMsgBase
    {
        public GameMsg_C2S_WishingWellRefreshExchangeItem()
            : base(GameMsgType.MSG_C2S_WishingWellRefreshExchangeItem)
        {

        }

        /// <summary>
        /// The refresh request writes no fields.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_WishingWellRefreshExchangeItem : GameMsgBase
    {
        public uint m_nMsgCode;
        public GameMsg_S2C_WishingWellRefreshExchangeItem()
            : base(GameMsgType.MSG_S2C_WishingWellRefreshExchangeItem)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A refresh reply carries only this code, with no item list after it.
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }


        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_WishingWellRefreshExchangeItem();
        }
    }

    public class GameMsg_C2S_WishingWellExchangeItem : GameMsgBase
    {
        public uint m_ExchangeID = 0;
        public GameMsg_C2S_WishingWellExchangeItem()
            : base(GameMsgType.MSG_C2S_WishingWellExchangeItem)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_ExchangeID);
            return true;
        }
    }


    public class GameMsg_S2C_WishingWellExchangeItem : GameMsgBase
    {
        public uint m_nMsgCode;
        public List<RewardItemElem> m_ListItem = new List<RewardItemElem>();
        public GameMsg_S2C_WishingWellExchangeItem()
            : base(GameMsgType.MSG_S2C_WishingWellExchangeItem)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            // Rewards follow only on code 0. For example, code 0 with count 2 gives two
            // RewardItemElem entries, while any other code stops reading after the code.
            if (m_nMsgCode == 0)
            {
                ushort nCnt = DataIn.GetUShort();
                for (int i = 0; i < nCnt; i++)
                {
                    RewardItemElem item = new RewardItemElem();
                    item.doDecode(DataIn);
                    m_ListItem.Add(item);
                }
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_WishingWellExchangeItem();
        }
    }


    public class GameMsg_C2S_WishingWellCall : GameMsgBase
    {
        public uint m_WishingWellID = 0;
        public byte m_WishingWellType = 0;
        public GameMsg_C2S_WishingWellCall()
            : base(GameMsgType.MSG_C2S_WishingWellCall)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The ID is written before the type byte.
            DataOut.PutUInt(m_WishingWellID);
            DataOut.PutByte(m_WishingWellType);
            return true;
        }
    }

    public class GameMsg_S2C_WishingWellCall : GameMsgBase
    {
        public uint m_nMsgCode;
        public List<RewardItemElem> m_ListItem = new List<RewardItemElem>();
        public GameMsg_S2C_WishingWellCall()
            : base(GameMsgType.MSG_S2C_WishingWellCall)
        {

        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            // Same layout as the exchange reply: the reward list is present only when the code is
            // 0.
            if (m_nMsgCode == 0)
            {
                ushort nCnt = DataIn.GetUShort();
                for (int i = 0; i < nCnt; i++)
                {
                    RewardItemElem item = new RewardItemElem();
                    item.doDecode(DataIn);
                    m_ListItem.Add(item);
                }
            }
            return true;
        }
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_WishingWellCall();
        }
    }
}
