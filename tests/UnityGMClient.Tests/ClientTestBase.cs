using System;
using System.Diagnostics;
using System.Threading;
using GameServerStandIn;
using UnityGMClient;
using UnityGMClient.Network.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Each test gets a fresh client, set up as a game does it, connected to its own stand-in.
    /// </summary>
    public abstract class ClientTestBase : IDisposable
    {
        protected readonly StandInServer server = new StandInServer();
        protected CClientCore core;
        protected bool connected;

        protected ClientTestBase()
        {
            CClientCore.Singleton = new CClientCore();
            core = CClientCore.Singleton;
            core.Init();
        }

        protected void ConnectClient()
        {
            core.Connect(server.Host, server.Port, msg => connected = msg.m_bSucceed, msg => { });
            Pump(() => connected);
        }

        /// <summary>
        /// Calls Update as a game does each frame until done() holds.
        /// </summary>
        protected void Pump(Func<bool> done, int timeoutMs = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out pumping Update");
                core.Update();
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Pumps Update until the client's next frame reaches the stand-in.
        /// </summary>
        protected Frame Sent(Network.GameMsgType type)
        {
            Frame frame = null;
            Pump(() => (frame = server.Receive(1)) != null);
            Assert.Equal(type, (Network.GameMsgType)frame.Type);
            return frame;
        }

        /// <summary>
        /// Sends a frame from the stand-in, its body written by write, and pumps Update until
        /// got() holds.
        /// </summary>
        protected void Reply(Network.GameMsgType type, Action<NetWriteBuffer> write, Func<bool> got)
        {
            NetWriteBuffer body = new NetWriteBuffer();
            write(body);
            server.Send((ushort)type, body.ToArray());
            Pump(got);
        }

        protected static NetReadBuffer Read(Frame frame)
        {
            return new NetReadBuffer(frame.Body);
        }

        /// <summary>
        /// Writes one RewardItemElem as its decoder reads it: item ID, count, matune.
        /// </summary>
        protected static void PutRewardItem(NetWriteBuffer b, uint id, uint count, int matune)
        {
            b.PutUInt(id); b.PutUInt(count); b.PutInt(matune);
        }

        protected static void AssertRewardItem(RewardItemElem item, uint id, uint count, int matune)
        {
            Assert.Equal(id, item.m_nItemID);
            Assert.Equal(count, item.m_nCount);
            Assert.Equal(matune, item.m_nMatune);
        }

        /// <summary>
        /// Writes the zero-terminated form that GetUTF8String reads.
        /// </summary>
        protected static void PutUTF8(NetWriteBuffer body, string text)
        {
            body.PutBytes(System.Text.Encoding.UTF8.GetBytes(text));
            body.PutByte(0);
        }

        public void Dispose()
        {
            core.DisConnect();
            server.Dispose();
        }
    }
}
