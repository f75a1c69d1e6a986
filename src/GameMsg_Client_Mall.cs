/*
 * Defines the mall messages: a pushed catalogue sync, purchase and gift-send requests, and their
 * result replies. Requests write a short header, then a 16-bit count, then BuyItem entries that
 * each write themselves through BuyItem.doEncode. Replies decode the matching layout and build
 * MallData or RewardItemElem entries in wire order. Unlike the mail messages, each encode and
 * decode here returns false when given a null buffer and does not touch it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{                  
    public class GameMsg_S2C_Mall_Sync : GameMsgBase
    {
        public bool m_bEnd = false;
        public List<MallData> m_listData = new List<MallData>();

        public GameMsg_S2C_Mall_Sync()
            : base(GameMsgType.MSG_S2C_Mall_Sync)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                // Read before the count; this order must match the server's layout.
                m_bEnd = DataIn.GetBool();

                // A 16-bit count, after which each MallData reads its fixed set of fields from the
                // same buffer.
                ushort num = DataIn.GetUShort();
                for(int i = 0; i< num; ++i)
                {
                    MallData data = new MallData();
                    data.DoDecode(DataIn);
                    m_listData.Add(data);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mall_Sync();
        }
    }

    public class GameMsg_C2S_Mall_Buy : GameMsgBase
    {
        /// <summary>
        /// Written as the request's first byte; BuyRes also begins with a byte, which it reads into
        /// its own m_nBuyType.
        /// </summary>
        public byte m_nBuyType = 0;
        public List<BuyItem> m_listItems = new List<BuyItem>();

        public GameMsg_C2S_Mall_Buy()
            : base(GameMsgType.MSG_C2S_Mall_Buy)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            if (DataOut != null)
            {
                DataOut.PutByte(m_nBuyType);
                // The item count comes before the items, and each BuyItem then writes its fields
                // in order.
                DataOut.PutUShort((ushort)m_listItems.Count);
                for (int i = 0; i < m_listItems.Count; ++i)
                {
                    m_listItems[i].doEncode(DataOut);
                }

                return true;
            }
            return false;
        }
    }

    public class GameMsg_S2C_Mall_BuyRes : GameMsgBase
    {
        public byte m_nBuyType;
        public uint m_nMsgCode;
        public List<RewardItemElem> m_listGift = new List<RewardItemElem>();

        public GameMsg_S2C_Mall_BuyRes() 
            : base(GameMsgType.MSG_S2C_Mall_BuyRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                // Reply layout: a buy-type byte, a 32-bit result code, then a 16-bit count of gift
                // entries.
                m_nBuyType = DataIn.GetByte();
                m_nMsgCode = DataIn.GetUInt();
                ushort num = DataIn.GetUShort();
                for(int i = 0; i < num; ++i)
                {
                    RewardItemElem elem = new RewardItemElem();
                    // Each reward element reads its own fields from the shared buffer in turn.
                    elem.doDecode(DataIn);
                    m_listGift.Add(elem);
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mall_BuyRes();
        }
    }

    public class GameMsg_C2S_Mall_Send : GameMsgBase
    {
        /// <summary>
        /// The recipient's role ID is written as a 32-bit value ahead of the item list; the items
        /// use the same BuyItem layout as purchases.
        /// </summary>
        public uint m_nTargetRoleID;
        public List<BuyItem> m_listItems = new List<BuyItem>();

        public GameMsg_C2S_Mall_Send()
            : base(GameMsgType.MSG_C2S_Mall_Send)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            if (DataOut != null)
            {
                DataOut.PutUInt(m_nTargetRoleID);
                DataOut.PutUShort((ushort)m_listItems.Count);
                for (int i = 0; i < m_listItems.Count; ++i)
                {
                    m_listItems[i].doEncode(DataOut);
                }

                return true;
            }
            return false;
        }
    }

    public class GameMsg_S2C_Mall_SendRes : GameMsgBase
    {
        public uint m_nMsgCode;

        public GameMsg_S2C_Mall_SendRes()
            : base(GameMsgType.MSG_S2C_Mall_SendRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                // Result code of the send request; it is the reply's only field.
                m_nMsgCode = DataIn.GetUInt();

                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mall_SendRes();
        }
    }
}
