/*
 * Defines the two mall record types carried inside mall messages: MallData, decoded from the
 * catalogue sync, and BuyItem, encoded into buy and send requests. Both read or write a fixed
 * sequence of fields, so the field order here must match the server's.
 */
using UnityGMClient;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{                  
    public class MallData
    {
        public uint m_nItemType;
        public byte m_nDiscount;
        public bool m_bNew;
        public bool m_bHot;
        public bool m_bCanSend;
        public bool m_bNonsale;
        public bool m_bShow;
        public bool m_nIsShowGift;
        public byte m_nCurrency;
        public uint m_nPrice1;
        public uint m_nPrice2;
        public uint m_nPrice3;
        public ushort m_nShowIdx;
        public uint m_nSellTime0;
        public uint m_nSellTime1;

        /// <summary>
        /// Reads in order the item type, a discount byte, six bools, a currency byte, three 32-bit
        /// prices, a 16-bit show index and two 32-bit sell times; the buffer must hold all of them.
        /// </summary>
        public void DoDecode(NetReadBuffer buff)
        {
            m_nItemType = buff.GetUInt();
            m_nDiscount = buff.GetByte();
            m_bNew = buff.GetBool();
            m_bHot = buff.GetBool();
            m_bCanSend = buff.GetBool();
            m_bNonsale = buff.GetBool();
            m_bShow = buff.GetBool();
            m_nIsShowGift = buff.GetBool();
            m_nCurrency = buff.GetByte();
            m_nPrice1 = buff.GetUInt();
            m_nPrice2 = buff.GetUInt();
            m_nPrice3 = buff.GetUInt();
            m_nShowIdx = buff.GetUShort();
            m_nSellTime0 = buff.GetUInt();
            m_nSellTime1 = buff.GetUInt();
        }
    }

    public class BuyItem
    {
        public uint m_nItemType;
        public ushort m_nCount;
        public byte m_nCurrency;
        public byte m_nPriceType;
        public uint m_nCost;

        /// <summary>
        /// Writes, in this order, the item type, count, currency, price type and cost; the method
        /// always returns true.
        /// </summary>
        public bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nItemType);
            DataOut.PutUShort(m_nCount);
            DataOut.PutByte(m_nCurrency);
            DataOut.PutByte(m_nPriceType);
            DataOut.PutUInt(m_nCost);
            return true;
        }
    }
}
