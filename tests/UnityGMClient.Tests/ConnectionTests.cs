/*
 * Tests the connection lifecycle: connect, refused connect, and disconnects started by either
 * side. Also covers how the frame reader copes with frames that arrive coalesced, split, of
 * unknown type, or with the wrong body size. Heartbeat requests serve as the probe:
 * CountHeartBeats hooks a callback that counts them and records their server time. HeartBeatFrame
 * builds raw frames that tests concatenate or cut before SendRaw. There is no connecting
 * constructor, because several tests need their own Connect callbacks. The last test uses
 * reflection to check that message registration and routing agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// The connection and message pump, log entries, and the framing and routing rules every
    /// call rests on.
    /// </summary>
    public class ConnectionTests : ClientTestBase
    {
        /// <summary>
        /// Written only by the heartbeat callback and read by Pump predicates and asserts; each
        /// test instance starts at zero.
        /// </summary>
        int heartBeats;
        int lastServerTime;

        void CountHeartBeats()
        {
            core.RegPushMsgLoginHeartBeatRequest(msg => { heartBeats++; lastServerTime = msg.m_nServerTime; });
        }

        /// <summary>
        /// The body is a single int, the server time; bodies of other lengths are what the size
        /// test feeds in.
        /// </summary>
        static byte[] HeartBeatFrame(int serverTime)
        {
            NetWriteBuffer body = new NetWriteBuffer();
            body.PutInt(serverTime);
            return GameServerStandIn.StandInServer.MakeFrame((ushort)GameMsgType.MSG_ACCOUNT_HeartBeatRequest, body.ToArray());
        }

        [Fact]
        public void ConnectReportsSuccessAndIsConnectedFollows()
        {
            Assert.False(core.IsConnected());
            ConnectClient();
            Assert.True(core.IsConnected());
            // The client may report success before the server has accepted, so this waits for the
            // server side too.
            Pump(() => server.HasClient);
        }

        [Fact]
        public void RefusedConnectReportsFailure()
        {
            // Binding port 0 gets a free port from the OS; stopping the listener right away leaves
            // nothing listening there, so the connect is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            GameMsg_Connect result = null;
            core.Connect("127.0.0.1", port, msg => result = msg, msg => { });
            Pump(() => result != null);
            // A refused connect still calls the connect callback, with m_bSucceed false.
            Assert.False(result.m_bSucceed);
            Assert.False(core.IsConnected());
        }

        [Fact]
        public void ClientDisconnectAndServerCloseReachDisconnectCallback()
        {
            int disconnects = 0;
            core.Connect(server.Host, server.Port, msg => connected = msg.m_bSucceed, msg => disconnects++);
            Pump(() => connected);
            // The server drops the client; the disconnect callback arrives only while Update is
            // pumped.
            server.CloseClient();
            Pump(() => disconnects == 1);
            Assert.False(core.IsConnected());

            // A second server is used because the first one's client was closed; the same core
            // then reconnects.
            GameServerStandIn.StandInServer second = new GameServerStandIn.StandInServer();
            connected = false;
            core.Connect(second.Host, second.Port, msg => connected = msg.m_bSucceed, msg => disconnects++);
            Pump(() => connected);
            // IsConnected turns false at once on DisConnect, but the disconnect callback still
            // needs Update pumping, which brings the count to 2.
            core.DisConnect();
            Assert.False(core.IsConnected());
            Pump(() => disconnects == 2);
            second.Dispose();
        }

        [Fact]
        public void SeveralFramesInOneReadAndOneFrameSplitAcrossReads()
        {
            ConnectClient();
            CountHeartBeats();
            // Two frames in one write; a count of 2 with last time 2 shows both are split out and
            // handled in order.
            byte[] two = HeartBeatFrame(1).Concat(HeartBeatFrame(2)).ToArray();
            server.SendRaw(two);
            Pump(() => heartBeats == 2);
            Assert.Equal(2, lastServerTime);

            byte[] frame = HeartBeatFrame(77);
            // Only the first 3 bytes are sent; 20 Updates with no new heartbeat show the partial
            // frame is held until the rest arrives.
            server.SendRaw(frame.Take(3).ToArray());
            for (int i = 0; i < 20; i++) core.Update();
            Assert.Equal(2, heartBeats);
            server.SendRaw(frame.Skip(3).ToArray());
            Pump(() => heartBeats == 3);
            Assert.Equal(77, lastServerTime);
        }

        [Fact]
        public void UnknownTypeIsSkippedAndLogged()
        {
            List<string> errors = new List<string>();
            // CTrace is a shared singleton, so the callback is cleared in finally, or it would
            // leak into later tests.
            CSingleton<CTrace>.Singleton.traceUpdateCallback = (time, level, text, file, line) => { if (level == ETracerLevel.ERROR) errors.Add(text); };
            try
            {
                ConnectClient();
                CountHeartBeats();
                // Type 0x7FFF (32767) is not registered; its body is skipped by length, and the
                // heartbeat behind it still decodes.
                byte[] unknown = GameServerStandIn.StandInServer.MakeFrame(0x7FFF, new byte[] { 1, 2, 3 });
                server.SendRaw(unknown.Concat(HeartBeatFrame(5)).ToArray());
                Pump(() => heartBeats == 1);
                Assert.Equal(5, lastServerTime);
                Assert.Contains(errors, e => e.Contains("32767"));
            }
            finally
            {
                CSingleton<CTrace>.Singleton.traceUpdateCallback = null;
            }
        }

        [Fact]
        public void FrameDecodedShortOrLongIsDroppedAndNextArrives()
        {
            ConnectClient();
            CountHeartBeats();
            // A body longer than the decoder reads, then one shorter (the decoder runs into the
            // next frame): both are dropped, the frames after them still arrive.
            byte[] longer = GameServerStandIn.StandInServer.MakeFrame((ushort)GameMsgType.MSG_ACCOUNT_HeartBeatRequest, new byte[] { 9, 0, 0, 0, 1, 1 });
            // Each body is 6 and 2 bytes against the 4-byte time. The expected count of 2 with
            // last time 12 means the heartbeats with times 11 and 12 both arrive.
            byte[] shorter = GameServerStandIn.StandInServer.MakeFrame((ushort)GameMsgType.MSG_ACCOUNT_HeartBeatRequest, new byte[] { 9, 0 });
            server.SendRaw(longer.Concat(HeartBeatFrame(11)).Concat(shorter).Concat(HeartBeatFrame(12)).ToArray());
            Pump(() => heartBeats == 2);
            Assert.Equal(12, lastServerTime);

            // A short body with nothing after it: the decoder reads past the data.
            server.SendRaw(shorter);
            // Sent in a separate write after the short frame, heartbeat 13 still arrives as the
            // third one.
            server.SendRaw(HeartBeatFrame(13));
            Pump(() => heartBeats == 3);
            Assert.Equal(13, lastServerTime);
        }

        [Fact]
        public void TraceEntryReachesCallbackWithLevelFileAndLine()
        {
            List<Tuple<ETracerLevel, string, string, int>> entries = new List<Tuple<ETracerLevel, string, string, int>>();
            CSingleton<CTrace>.Singleton.traceUpdateCallback = (time, level, text, file, line) => entries.Add(Tuple.Create(level, text, file, line));
            try
            {
                // Each call formats its arguments before reaching the callback, giving "d 1", "w
                // 2" and "e 3 x".
                CSingleton<CTrace>.Singleton.debug("d {0}", 1);
                CSingleton<CTrace>.Singleton.warn("w {0}", 2);
                CSingleton<CTrace>.Singleton.error("e {0} {1}", 3, "x");
            }
            finally
            {
                CSingleton<CTrace>.Singleton.traceUpdateCallback = null;
            }
            Assert.Equal(new[] { ETracerLevel.DEBUG, ETracerLevel.WARN, ETracerLevel.ERROR }, entries.Select(e => e.Item1));
            Assert.Equal(new[] { "d 1", "w 2", "e 3 x" }, entries.Select(e => e.Item2));
            // The file and line recorded are those of the calling code, not of CTrace itself.
            Assert.EndsWith("ConnectionTests.cs", entries[0].Item3);
            Assert.True(entries[0].Item4 > 0);
        }

        /// <summary>
        /// Every type a processer registers is claimed by that processer, and by no processer
        /// before it in CGameClient's order, so ProcessMsg hands it to the processer that built it.
        /// </summary>
        [Fact]
        public void RegisteredTypesAreClaimedOnlyByTheirProcesser()
        {
            CGameClient client = CGameClient.Singleton;
            // msgProcessers and MsgConsDic are private, so reflection reads them by name; renaming
            // either breaks only this test.
            FieldInfo listField = typeof(CGameClient).GetField("msgProcessers", BindingFlags.NonPublic | BindingFlags.Instance);
            List<object> processers = ((System.Collections.IEnumerable)listField.GetValue(client)).Cast<object>().ToList();
            FieldInfo dicField = typeof(MsgMap).GetField("MsgConsDic", BindingFlags.NonPublic | BindingFlags.Instance);
            MsgMap original = client.msgMap;
            int registered = 0;
            try
            {
                foreach (object processer in processers)
                {
                    // A fresh MsgMap per processer isolates which keys that processer's
                    // RegMsgConstruct adds.
                    client.msgMap = new MsgMap();
                    processer.GetType().GetMethod("RegMsgConstruct").Invoke(processer, null);
                    var keys = ((System.Collections.IDictionary)dicField.GetValue(client.msgMap)).Keys.Cast<ushort>();
                    foreach (ushort key in keys)
                    {
                        registered++;
                        // Finds the first processer in list order that claims the type; ProcessMsg
                        // is checked against this order, so an earlier broader claim would steal
                        // the message.
                        object first = processers.First(p => (bool)p.GetType().GetMethod("ContainsMsgProcesser").Invoke(p, new object[] { (GameMsgType)key }));
                        Assert.True(first == processer, ((GameMsgType)key) + " is claimed by " + first.GetType().Name + ", registered by " + processer.GetType().Name);
                    }
                }
            }
            finally
            {
                // The real map is restored even after a failed assert, because CGameClient is a
                // singleton shared with later tests.
                client.msgMap = original;
            }
            // Over 300 registrations shows the reflection actually found the registered messages
            // and did not pass on an empty map.
            Assert.True(registered > 300);
            // GetValues lists one entry per name, so equal counts mean no two names share a value
            // and each key maps back to one type.
            Assert.Equal(Enum.GetValues(typeof(GameMsgType)).Length, Enum.GetValues(typeof(GameMsgType)).Cast<ushort>().Distinct().Count());
        }
    }
}
