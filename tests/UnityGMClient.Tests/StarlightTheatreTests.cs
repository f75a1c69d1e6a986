/*
 * Checks the starlight theatre message round trips: the album info, music info and album reward
 * requests, the assist list request, and the start music request. Each test calls a core send
 * method with a callback, decodes the bytes the client wrote for that request type, and asserts
 * the exact field widths and that nothing is left over. It then replies with a hand-built server
 * body and checks the decoded fields. The second test method waits on a first reply before it
 * sends the next request.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Starlight theatre: album and music info, album reward, assists, start music.
    /// </summary>
    public class StarlightTheatreTests : ClientTestBase
    {
        /// <summary>
        /// A new connection is made for each test, because xUnit creates one instance per test
        /// method.
        /// </summary>
        public StarlightTheatreTests()
        {
            ConnectClient();
        }

        [Fact]
        public void AlbumInfoSendsIdsAndDecodesAlbums()
        {
            GameMsg_S2C_Perform_GetAlbumInfoRes result = null;
            // The ID -302 is negative so the check below proves the IDs are written as signed
            // shorts.
            core.SendMsg_Perform_GetAlbumInfo(new short[] { 301, -302 }, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Perform_GetAlbumInfo));
            // Request layout: a ushort count, then one short per album ID.
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(301, read.GetShort());
            Assert.Equal(-302, read.GetShort());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_Perform_GetAlbumInfoRes, b =>
            {
                // Each album is written as a short ID, an int total score, three bytes (passed, S
                // and AC counts), a ushort reward count with one byte per reward, and a trailing
                // byte AP count.
                b.PutUShort(2);
                b.PutShort(301); b.PutInt(120000); b.PutByte(3); b.PutByte(2); b.PutByte(1);
                // The first album has zero rewards. The decoder must still read the AP byte that
                // follows and must produce an empty reward list rather than null.
                b.PutUShort(0); b.PutByte(4);
                b.PutShort(-302); b.PutInt(230000); b.PutByte(5); b.PutByte(6); b.PutByte(7);
                b.PutUShort(2); b.PutByte(1); b.PutByte(3); b.PutByte(8);
            }, () => result != null);
            Assert.Equal(2, result.m_listInfos.Length);
            Assert.Equal(301, result.m_listInfos[0].m_nAlbumID);
            // Empty rather than null: a zero count still yields a list.
            Assert.Empty(result.m_listInfos[0].m_gotReward);
            Assert.Equal(4, result.m_listInfos[0].m_nAPCount);
            PerformAlbumInfo album = result.m_listInfos[1];
            Assert.Equal(-302, album.m_nAlbumID);
            Assert.Equal(230000, album.m_nTotalScore);
            Assert.Equal(5, album.m_nPassedCount);
            Assert.Equal(6, album.m_nSCount);
            Assert.Equal(7, album.m_nACCount);
            Assert.Equal(new List<byte> { 1, 3 }, album.m_gotReward);
            Assert.Equal(8, album.m_nAPCount);
        }

        [Fact]
        public void MusicInfoSendsAlbumAndDecodesScores()
        {
            GameMsg_S2C_Perform_GetMusicInfoRes result = null;
            // The album ID 415 goes out as a single short with nothing after it.
            core.SendMsg_Perform_GetMusicInfo(415, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Perform_GetMusicInfo));
            Assert.Equal(415, read.GetShort());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_Perform_GetMusicInfoRes, b =>
            {
                // Each music entry is a byte order ID, a bool all combo, an int max score, a bool
                // all perfect and a byte grade. The two entries use opposite flag values, so a
                // swap of the two bools would fail the asserts.
                b.PutUShort(2);
                b.PutByte(1); b.PutBool(false); b.PutInt(5000); b.PutBool(true); b.PutByte(2);
                b.PutByte(3); b.PutBool(true); b.PutInt(7000); b.PutBool(false); b.PutByte(4);
            }, () => result != null);
            Assert.Equal(2, result.m_listInfos.Length);
            Assert.True(result.m_listInfos[0].m_bAllPerfect);
            PerformMusicInfo music = result.m_listInfos[1];
            Assert.Equal(3, music.m_nOrderID);
            Assert.True(music.m_bAllCombo);
            Assert.Equal(7000, music.m_nMaxScore);
            Assert.False(music.m_bAllPerfect);
            Assert.Equal(4, music.m_nGrade);
        }

        [Fact]
        public void AlbumRewardSendsAlbumAndIndex()
        {
            GameMsg_S2C_Perform_GetAlbumRewardRes result = null;
            // Only the album ID (short) and the reward index (byte) are sent.
            core.SendMsg_Perform_GetAlbumReward(522, 3, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Perform_GetAlbumReward));
            Assert.Equal(522, read.GetShort());
            Assert.Equal(3, read.GetByte());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_Perform_GetAlbumRewardRes, b => b.PutUInt(17), () => result != null);
            Assert.Equal(17u, result.m_nMsgCode);
        }

        [Fact]
        public void AssistsAndStartMusicRoundTrip()
        {
            GameMsg_S2C_Perform_GetAssistedRes assisted = null;
            core.SendMsg_Perform_GetAssisted(msg => assisted = msg);
            // The assist request has an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Perform_GetAssisted).Body);
            // Reply layout: a ushort count followed by one uint role ID per entry.
            Reply(GameMsgType.MSG_S2C_Perform_GetAssistedRes, b => { b.PutUShort(2); b.PutUInt(9001); b.PutUInt(9002); }, () => assisted != null);
            Assert.Equal(new uint[] { 9001, 9002 }, assisted.m_setRoleID);

            GameMsg_S2C_Perform_StartMusicRes started = null;
            // The assist map goes out as a ushort count followed by one uint role ID and one byte
            // per pair.
            Dictionary<uint, byte> assists = new Dictionary<uint, byte> { { 9001, 1 }, { 9002, 2 } };
            core.SendMsg_Perform_StartMusic(633, 4, assists, msg => started = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Perform_StartMusic));
            Assert.Equal(633, read.GetShort());
            Assert.Equal(4, read.GetByte());
            Assert.Equal(2, read.GetUShort());
            // Rebuilding a dictionary from the wire makes the check independent of the order the
            // client writes its pairs. Add throws if the same role ID appears twice.
            Dictionary<uint, byte> sent = new Dictionary<uint, byte>();
            sent.Add(read.GetUInt(), read.GetByte());
            sent.Add(read.GetUInt(), read.GetByte());
            Assert.Equal(assists, sent);
            Assert.Equal(0, read.remaining());

            // The reply lists 9002 before 9001, and the assert expects that same order, so the
            // decoded array keeps the wire order.
            Reply(GameMsgType.MSG_S2C_Perform_StartMusicRes, b => { b.PutUInt(6); b.PutUShort(2); b.PutUInt(9002); b.PutUInt(9001); }, () => started != null);
            Assert.Equal(6u, started.m_nMsgCode);
            Assert.Equal(new uint[] { 9002, 9001 }, started.m_setAssistPlayer);
        }
    }
}
