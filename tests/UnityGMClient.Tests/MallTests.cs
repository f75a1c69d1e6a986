/*
 * Checks the mall messages of the client core: the shop sync push, buying, and sending items as a
 * gift. The sync test writes three shop entries whose numeric fields are multiples of the entry
 * index and whose six flags come from Flag, then checks every field of each decoded entry. Buy and
 * send both use the item list from TwoItems. AssertItems reads that list back from the outgoing
 * body and checks that the body ends there.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Mall sync, buy, send as gift.
    /// </summary>
    public class MallTests : ClientTestBase
    {
        public MallTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Gives each of the six shop flags its own pattern over three entries, so any two swapped
        /// flags show.
        /// </summary>
        private static bool Flag(uint entry, int k)
        {
            // Flag k takes bit (entry - 1) of k + 1, so across entries 1..3 the flags for k = 0..5
            // get the patterns TFF, FTF, TTF, FFT, TFT, FTT. For example, k = 2 gives 3 = binary
            // 011, which is true for entries 1 and 2 and false for entry 3.
            return (((k + 1) >> (int)(entry - 1)) & 1) == 1;
        }

        /// <summary>
        /// Returns a new list on each call, so the sent message and the expected values never share
        /// objects. Every field value differs within and between the two items.
        /// </summary>
        private static List<BuyItem> TwoItems()
        {
            return new List<BuyItem>
            {
                new BuyItem { m_nItemType = 1001, m_nCount = 2, m_nCurrency = 3, m_nPriceType = 4, m_nCost = 500 },
                new BuyItem { m_nItemType = 2002, m_nCount = 6, m_nCurrency = 7, m_nPriceType = 8, m_nCost = 900 },
            };
        }

        /// <summary>
        /// Reads the item list as sent: a ushort count, then per item a uint type, ushort count,
        /// byte currency, byte price type and uint cost. Because of the remaining check, this must
        /// be the last read.
        /// </summary>
        private static void AssertItems(NetReadBuffer read)
        {
            Assert.Equal(2, read.GetUShort());
            foreach (BuyItem item in TwoItems())
            {
                Assert.Equal(item.m_nItemType, read.GetUInt());
                Assert.Equal(item.m_nCount, read.GetUShort());
                Assert.Equal(item.m_nCurrency, read.GetByte());
                Assert.Equal(item.m_nPriceType, read.GetByte());
                Assert.Equal(item.m_nCost, read.GetUInt());
            }
            Assert.Equal(0, read.remaining());
        }

        [Fact]
        public void SyncPushDecodesEveryShopEntry()
        {
            GameMsg_S2C_Mall_Sync sync = null;
            core.RegPushMsg_Mall_Sync(msg => sync = (GameMsg_S2C_Mall_Sync)msg);
            Reply(GameMsgType.MSG_S2C_Mall_Sync, b =>
            {
                b.PutBool(true);
                b.PutUShort(3);
                // Entry i writes uint type 100i, byte discount 10i, six flag bools, byte currency
                // 2 + i, uint prices 11i, 22i and 33i, ushort show index 7i, and uint sell times
                // 1000i and 2000i. Entry 2 gives type 200, discount 20 and prices 22, 44 and 66.
                for (uint i = 1; i <= 3; i++)
                {
                    b.PutUInt(100 * i); b.PutByte((byte)(10 * i));
                    for (int k = 0; k < 6; k++) b.PutBool(Flag(i, k));
                    b.PutByte((byte)(2 + i)); b.PutUInt(11 * i); b.PutUInt(22 * i); b.PutUInt(33 * i);
                    b.PutUShort((ushort)(7 * i)); b.PutUInt(1000 * i); b.PutUInt(2000 * i);
                }
            }, () => sync != null);

            Assert.True(sync.m_bEnd);
            Assert.Equal(3, sync.m_listData.Count);
            for (uint i = 1; i <= 3; i++)
            {
                MallData d = sync.m_listData[(int)i - 1];
                Assert.Equal(100 * i, d.m_nItemType);
                Assert.Equal(10 * i, d.m_nDiscount);
                // The flags are gathered in wire order, so flags[k] must equal Flag(i, k).
                bool[] flags = { d.m_bNew, d.m_bHot, d.m_bCanSend, d.m_bNonsale, d.m_bShow, d.m_nIsShowGift };
                for (int k = 0; k < 6; k++) Assert.Equal(Flag(i, k), flags[k]);
                Assert.Equal(2 + i, d.m_nCurrency);
                Assert.Equal(11 * i, d.m_nPrice1);
                Assert.Equal(22 * i, d.m_nPrice2);
                Assert.Equal(33 * i, d.m_nPrice3);
                Assert.Equal(7 * i, d.m_nShowIdx);
                Assert.Equal(1000 * i, d.m_nSellTime0);
                Assert.Equal(2000 * i, d.m_nSellTime1);
            }
        }

        [Fact]
        public void BuySendsTypeAndItemsAndResultReachesCallback()
        {
            GameMsg_S2C_Mall_BuyRes result = null;
            GameMsg_C2S_Mall_Buy buy = new GameMsg_C2S_Mall_Buy();
            buy.m_nBuyType = 5;
            buy.m_listItems = TwoItems();
            core.SendMsg_Mall_Buy(buy, msg => result = (GameMsg_S2C_Mall_BuyRes)msg);

            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Mall_Buy));
            // The buy body is the byte buy type followed by the item list.
            Assert.Equal(5, read.GetByte());
            AssertItems(read);

            Reply(GameMsgType.MSG_S2C_Mall_BuyRes, b =>
            {
                // The result layout is a byte buy type, a uint code and a ushort gift count, then
                // per gift a uint id, a uint count and a signed int; -33 checks the sign.
                b.PutByte(5); b.PutUInt(77); b.PutUShort(2);
                b.PutUInt(31); b.PutUInt(32); b.PutInt(-33);
                b.PutUInt(41); b.PutUInt(42); b.PutInt(43);
            }, () => result != null);
            Assert.Equal(5, result.m_nBuyType);
            Assert.Equal(77u, result.m_nMsgCode);
            Assert.Equal(2, result.m_listGift.Count);
            Assert.Equal(31u, result.m_listGift[0].m_nItemID);
            Assert.Equal(32u, result.m_listGift[0].m_nCount);
            Assert.Equal(-33, result.m_listGift[0].m_nMatune);
            Assert.Equal(41u, result.m_listGift[1].m_nItemID);
            Assert.Equal(43, result.m_listGift[1].m_nMatune);
        }

        [Fact]
        public void SendAsGiftSendsTargetAndItemsAndResultReachesCallback()
        {
            GameMsg_S2C_Mall_SendRes result = null;
            GameMsg_C2S_Mall_Send send = new GameMsg_C2S_Mall_Send();
            send.m_nTargetRoleID = 123456;
            send.m_listItems = TwoItems();
            core.SendMsg_Mall_Send(send, msg => result = (GameMsg_S2C_Mall_SendRes)msg);

            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Mall_Send));
            // Send puts the target role id as a uint in front of the same item list.
            Assert.Equal(123456u, read.GetUInt());
            AssertItems(read);

            Reply(GameMsgType.MSG_S2C_Mall_SendRes, b => b.PutUInt(88), () => result != null);
            Assert.Equal(88u, result.m_nMsgCode);
        }
    }
}
