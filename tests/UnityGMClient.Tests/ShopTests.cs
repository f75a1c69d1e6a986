/*
 * Drives the client core through shop, present and wishing-well exchanges with hand-built server
 * bytes. Each test gives a callback to a send call or registers a push handler. It reads back the
 * body the core queued for the outgoing request, feeds a server body through Reply, and asserts
 * the decoded message. Reading a request back field by field and then requiring remaining() to be
 * 0 pins both the order and the width of every field. The constructor connects the client before
 * any test body runs, so sends and replies all happen on the session set up by the base class.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Purchase shop, presents and wishing well.
    /// </summary>
    public class ShopTests : ClientTestBase
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so ConnectClient runs once before every test
        /// in this class.
        /// </summary>
        public ShopTests()
        {
            ConnectClient();
        }

        [Fact]
        public void PurchaseShopInfoIsPushedAndItemPurchaseRoundTrips()
        {
            // The handler stores the decoded push here, and the condition passed to Reply checks
            // this variable.
            GameMsg_S2C_PurchaseShopInfo info = null;
            // Shop info is a push, not the answer to a request, so the handler is registered
            // before Reply writes the body it will receive.
            core.RegPushMsgPurchaseShopInfo(msg => info = msg);
            Reply(GameMsgType.MSG_S2C_PurchaseShopInfo, b =>
            {
                // Map layout is a ushort entry count, then each entry as a uint item id and a
                // ushort value. Here 2 entries give 4101 → 3 and 4102 → 4.
                b.PutUShort(2);
                b.PutUInt(4101); b.PutUShort(3);
                b.PutUInt(4102); b.PutUShort(4);
            }, () => info != null);
            Assert.Equal(2, info.mapItem.Count);
            Assert.Equal(3, info.mapItem[4101]);
            Assert.Equal(4, info.mapItem[4102]);

            GameMsg_S2C_PurchaseShopItem result = null;
            GameMsg_C2S_PurchaseShopItem purchase = new GameMsg_C2S_PurchaseShopItem();
            purchase.nPurchaseID = 4102;
            core.SendMsgPurchaseShopItem(purchase, msg => result = msg);
            // The purchase request body is only the uint purchase id, 4102.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_PurchaseShopItem));
            Assert.Equal(4102u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // The reply body is a single byte error code that lands in errorCode unchanged.
            Reply(GameMsgType.MSG_S2C_PurchaseShopItem, b => b.PutByte(5), () => result != null);
            Assert.Equal(5, result.errorCode);
        }

        [Fact]
        public void PresentsAreListedSentAndShown()
        {
            GameMSG_S2C_PushPresentInfo info = null;
            // Here the present list comes back through the callback given to the request, not
            // through a registered push handler.
            core.SendMsgRequirePresentInfo(msg => info = msg);
            // The present-info request carries an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_RequirePresentInfo).Body);
            Reply(GameMsgType.MSG_S2C_PushPresentInfo, b =>
            {
                // Each entry is two uints. The first is both the map key and the PresentID of the
                // value, as the check on 202 shows. The second is Count.
                b.PutUShort(2);
                b.PutUInt(201); b.PutUInt(6);
                b.PutUInt(202); b.PutUInt(7);
            }, () => info != null);
            Assert.Equal(2, info.InfoRolePresent.MapPresent.Count);
            Assert.Equal(6u, info.InfoRolePresent.MapPresent[201].Count);
            Assert.Equal(202u, info.InfoRolePresent.MapPresent[202].PresentID);
            Assert.Equal(7u, info.InfoRolePresent.MapPresent[202].Count);

            GameMSG_S2C_SendPresentResult sent = null;
            GameMSG_C2S_SendPresent present = new GameMSG_C2S_SendPresent();
            present.ReceiverID = 90001;
            present.PresentID = 202;
            present.Count = 3;
            core.SendMsgSendPresent(present, msg => sent = msg);
            // Send order is receiver, present id, count, each as a uint: 90001, 202, 3.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_SendPresent));
            Assert.Equal(90001u, read.GetUInt());
            Assert.Equal(202u, read.GetUInt());
            Assert.Equal(3u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // The send-present result is one byte error code.
            Reply(GameMsgType.MSG_S2C_SendPresentResult, b => b.PutByte(8), () => sent != null);
            Assert.Equal(8, sent.ErrorCode);

            GameMSG_S2C_MSG_S2C_PlayPresentShow show = null;
            core.RegPushMsgPlayPresentShow(msg => show = msg);
            // The show push carries sender, receiver, present id and count as four uints, in that
            // order.
            Reply(GameMsgType.MSG_S2C_PlayPresentShow, b => { b.PutUInt(90002); b.PutUInt(90001); b.PutUInt(202); b.PutUInt(9); }, () => show != null);
            Assert.Equal(90002u, show.SenderID);
            Assert.Equal(90001u, show.ReceiverID);
            Assert.Equal(202u, show.PresentID);
            Assert.Equal(9u, show.PresentCount);
        }

        [Fact]
        public void WishingWellInfoIsRequestedAndDecoded()
        {
            GameMsg_S2C_WishingWellInfo info = null;
            core.RegPushMsgWishingWellInfo(msg => info = msg);
            // Sent without a callback, so the answer reaches only the push handler registered just
            // above.
            core.SendMsgWishingWellGetInfo(new GameMsg_C2S_WishingWellInfo());
            Assert.Empty(Sent(GameMsgType.MSG_C2S_WishingWellInfo).Body);
            Reply(GameMsgType.MSG_S2C_WishingWellInfo, b =>
            {
                // Layout: a uint refresh count, then a ushort count of exchange pairs (uint id,
                // uint value), then a ushort count of wish records. Each record is a type byte
                // followed by three uints: accumulated count, last free time and left free count.
                b.PutUInt(10);
                b.PutUShort(2); b.PutUInt(301); b.PutUInt(11); b.PutUInt(302); b.PutUInt(12);
                b.PutUShort(2);
                b.PutByte(1); b.PutUInt(13); b.PutUInt(14); b.PutUInt(15);
                b.PutByte(2); b.PutUInt(16); b.PutUInt(17); b.PutUInt(18);
            }, () => info != null);
            Assert.Equal(10u, info.m_ExchangeData.m_RefreshTimes);
            Assert.Equal(2, info.m_ExchangeData.m_DicExchangeData.Count);
            Assert.Equal(11u, info.m_ExchangeData.m_DicExchangeData[301]);
            Assert.Equal(12u, info.m_ExchangeData.m_DicExchangeData[302]);
            // With Count 2, indexes 1 and 2 both work only because records are keyed by their type
            // byte, not stored by position.
            Assert.Equal(2, info.m_WishRecord.Count);
            Assert.Equal(13u, info.m_WishRecord[1].m_AccumulatedCount);
            CWishingWellRecord record = info.m_WishRecord[2];
            Assert.Equal(2, record.m_WishingWellType);
            Assert.Equal(16u, record.m_AccumulatedCount);
            Assert.Equal(17u, record.m_LastFreeTime);
            Assert.Equal(18u, record.m_LeftFreeCount);
        }

        [Fact]
        public void WishingWellRefreshExchangeAndCallRoundTrip()
        {
            GameMsg_S2C_WishingWellRefreshExchangeItem refresh = null;
            // The refresh request is empty, and its reply is a single uint message code.
            core.SendMsgWishingWellRefreshExchangeItem(new GameMsg_C2S_WishingWellRefreshExchangeItem(), msg => refresh = msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_WishingWellRefreshExchangeItem).Body);
            Reply(GameMsgType.MSG_S2C_WishingWellRefreshExchangeItem, b => b.PutUInt(19), () => refresh != null);
            Assert.Equal(19u, refresh.m_nMsgCode);

            GameMsg_S2C_WishingWellExchangeItem exchange = null;
            GameMsg_C2S_WishingWellExchangeItem exchangeReq = new GameMsg_C2S_WishingWellExchangeItem();
            exchangeReq.m_ExchangeID = 302;
            // The exchange request body is only the uint exchange id, 302.
            core.SendMsgWishingWellExchangeItem(exchangeReq, msg => exchange = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_WishingWellExchangeItem));
            Assert.Equal(302u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            // PutRewards writes a zero code and two reward items, so the exchange reply and the
            // call reply share one body layout.
            Reply(GameMsgType.MSG_S2C_WishingWellExchangeItem, b => PutRewards(b), () => exchange != null);
            AssertRewards(exchange.m_nMsgCode, exchange.m_ListItem.ToArray());

            GameMsg_S2C_WishingWellCall call = null;
            GameMsg_C2S_WishingWellCall callReq = new GameMsg_C2S_WishingWellCall();
            callReq.m_WishingWellID = 20;
            callReq.m_WishingWellType = 2;
            core.SendMsgWishingWellCall(callReq, msg => call = msg);
            // The call request is a uint well id followed by a type byte: 20, then 2.
            read = Read(Sent(GameMsgType.MSG_C2S_WishingWellCall));
            Assert.Equal(20u, read.GetUInt());
            Assert.Equal(2, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_WishingWellCall, b => PutRewards(b), () => call != null);
            AssertRewards(call.m_nMsgCode, call.m_ListItem.ToArray());

            // A failure code ends the body: no reward list follows it.
            call = null;
            // call was reset to null just above, so the condition waits for this second reply
            // instead of passing on the first one.
            Reply(GameMsgType.MSG_S2C_WishingWellCall, b => b.PutUInt(21), () => call != null);
            Assert.Equal(21u, call.m_nMsgCode);
            Assert.Empty(call.m_ListItem);
        }

        /// <summary>
        /// Writes a uint code of 0, a ushort count of 2, and then two reward items. The -23 on the
        /// first item checks that its third field keeps its sign.
        /// </summary>
        private static void PutRewards(NetWriteBuffer b)
        {
            b.PutUInt(0);
            b.PutUShort(2);
            PutRewardItem(b, 501, 22, -23);
            PutRewardItem(b, 502, 24, 25);
        }

        /// <summary>
        /// Mirrors PutRewards: a zero code and the same two items in the same order.
        /// </summary>
        private static void AssertRewards(uint code, RewardItemElem[] items)
        {
            Assert.Equal(0u, code);
            Assert.Equal(2, items.Length);
            AssertRewardItem(items[0], 501, 22, -23);
            AssertRewardItem(items[1], 502, 24, 25);
        }
    }
}
