/*
 * Tests the two ranking requests and the rows decoded from their replies. PutRows writes two rows
 * of two players each, with every value derived from the row and player numbers. AssertRows checks
 * the last row and its last player against the same formulas. The page request test also checks
 * the exact bytes sent and the header fields that come before the rows.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Rankings (hall, rank data).
    /// </summary>
    public class RankTests : ClientTestBase
    {
        public RankTests()
        {
            // xUnit creates a new instance per test, so each test gets its own connected client.
            ConnectClient();
        }

        /// <summary>
        /// Row layout: ushort row count, then per row a type byte, ushort rank, uint value and
        /// ushort player count. Each player is written as ID, sex, name, VIP level, level, group ID
        /// and name, birthday, constellation, city, model byte, and a ushort-counted equipment
        /// list.
        /// </summary>
        private static void PutRows(NetWriteBuffer b)
        {
            b.PutUShort(2);
            for (uint r = 1; r <= 2; r++)
            {
                b.PutByte((byte)(r + 10));
                b.PutUShort((ushort)(r + 20));
                b.PutUInt(r + 3000);
                b.PutUShort(2);
                for (uint p = 1; p <= 2; p++)
                {
                    // For r = 2 and p = 2 this gives 202. The player checked later therefore has
                    // name "dancer202", group 7202, model 202 % 50 = 2 and equipment 203 and 204.
                    uint id = r * 100 + p;
                    b.PutUInt(id);
                    b.PutByte(2);
                    b.PutString("dancer" + id);
                    b.PutByte(5);
                    b.PutUShort(33);
                    b.PutUInt(id + 7000);
                    b.PutString("group" + id);
                    b.PutString("0412");
                    b.PutByte(4);
                    b.PutString("Lyon");
                    b.PutByte((byte)(id % 50));
                    b.PutUShort(2);
                    b.PutUInt(id + 1);
                    b.PutUInt(id + 2);
                }
            }
        }

        /// <summary>
        /// Checks only the second row and its second player. For r = 2 the row is type 12, rank 22,
        /// value 3002. Those values can only be right if every earlier string and list was consumed
        /// exactly.
        /// </summary>
        private static void AssertRows(System.Collections.Generic.List<CRankRowInfo> rows)
        {
            Assert.Equal(2, rows.Count);
            CRankRowInfo row = rows[1];
            Assert.Equal(12, row.m_nType);
            Assert.Equal(22, row.m_nRank);
            Assert.Equal(3002u, row.m_nValue);
            Assert.Equal(2, row.m_listPlayersInfo.Count);
            CRankPlayerInfo player = row.m_listPlayersInfo[1];
            Assert.Equal(202u, player.m_Info.m_nRoleID);
            Assert.Equal(2, player.m_Info.m_nSex);
            Assert.Equal("dancer202", player.m_Info.m_strName);
            Assert.Equal(5, player.m_Info.m_nVipLev);
            Assert.Equal(33, player.m_Info.m_nLev);
            Assert.Equal(7202u, player.m_Info.m_nDanceGroupId);
            Assert.Equal("group202", player.m_Info.m_strDanceGroupName);
            Assert.Equal("0412", player.m_Info.m_strBirthDay);
            Assert.Equal(4, player.m_Info.m_nConstellation);
            Assert.Equal("Lyon", player.m_Info.m_strCity);
            Assert.Equal(202 % 50, player.m_ModelID);
            Assert.Equal(new uint[] { 203, 204 }, player.m_ListEquip);
        }

        [Fact]
        public void RankHallIsRequestedAndRowsReachCallback()
        {
            GameMsg_S2C_GetRankHallResult result = null;
            core.SendMsgGetRankHallData(new GameMsg_C2S_GetRankHall(), msg => result = msg);
            // The hall request carries no fields.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Rank_GetHall).Body);

            Reply(GameMsgType.MSG_S2C_Rank_GetHallResult, PutRows, () => result != null);
            AssertRows(result.m_listRowInfo);
        }

        [Fact]
        public void RankDatasSendTypeCountPageAndReplyReachesCallback()
        {
            GameMsg_S2C_GetRankDatasResult result = null;
            GameMsg_C2S_GetRankDatas request = new GameMsg_C2S_GetRankDatas();
            request.m_nType = 3;
            request.m_nCount = 20;
            // 517 is above 255, so the ushort read below fails if the page is sent as a single
            // byte.
            request.m_nPage = 517;
            core.SendMsgGetRankDatas(request, msg => result = msg);

            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Rank_GetDatas));
            Assert.Equal(3, read.GetByte());
            Assert.Equal(20, read.GetByte());
            Assert.Equal(517, read.GetUShort());
            // A remaining count of zero shows the request holds only type byte, count byte and
            // ushort page, with nothing after them.
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_Rank_GetDatasResult, b =>
            {
                // The page result opens with ushort own rank 41, ushort page 517 and ushort total
                // 900, followed by the same row block as the hall.
                b.PutUShort(41);
                b.PutUShort(517);
                b.PutUShort(900);
                PutRows(b);
            }, () => result != null);
            Assert.Equal(41, result.myRank);
            Assert.Equal(517, result.m_nPage);
            Assert.Equal(900, result.m_nTotalCount);
            AssertRows(result.m_listRowInfo);
        }
    }
}
