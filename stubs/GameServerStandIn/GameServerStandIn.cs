// Stand-in for the game server, which is not part of this project and is not rebuilt here.
// A loopback TCP peer on a port the system picks: it accepts one client, hands over each frame
// the client sends (type and body) and sends the frames or raw bytes it is given. It knows no
// game rules and makes up no answers: a test or the example plays the server's side through it.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServerStandIn
{
    /// <summary>
    /// One frame as the client sent it: a ushort size counting the whole frame, the ushort type,
    /// the body (all little-endian).
    /// </summary>
    public class Frame
    {
        public ushort Type;
        public byte[] Body;
    }

    public class StandInServer : IDisposable
    {
        readonly TcpListener m_listener;
        Socket m_client;
        readonly ManualResetEventSlim m_accepted = new ManualResetEventSlim(false);
        readonly BlockingCollection<Frame> m_frames = new BlockingCollection<Frame>();

        public StandInServer()
        {
            m_listener = new TcpListener(IPAddress.Loopback, 0);
            m_listener.Start();
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string Host
        {
            get { return IPAddress.Loopback.ToString(); }
        }

        public int Port { get; private set; }

        /// <summary>
        /// Set once the client has connected.
        /// </summary>
        public bool HasClient
        {
            get { return m_accepted.IsSet; }
        }

        /// <summary>
        /// The next frame from the client, or null if none arrives in time.
        /// </summary>
        public Frame Receive(int timeoutMs = 5000)
        {
            Frame frame;
            return m_frames.TryTake(out frame, timeoutMs) ? frame : null;
        }

        /// <summary>
        /// Sends one frame: size, type, body.
        /// </summary>
        public void Send(ushort type, byte[] body)
        {
            SendRaw(MakeFrame(type, body));
        }

        public static byte[] MakeFrame(ushort type, byte[] body)
        {
            int size = body.Length + 4;
            byte[] frame = new byte[size];
            frame[0] = (byte)size;
            frame[1] = (byte)(size >> 8);
            frame[2] = (byte)type;
            frame[3] = (byte)(type >> 8);
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            return frame;
        }

        /// <summary>
        /// Sends bytes as they are, e.g. part of a frame or several frames at once.
        /// </summary>
        public void SendRaw(byte[] data)
        {
            if (!m_accepted.Wait(5000))
                throw new InvalidOperationException("no client connected");
            m_client.Send(data);
        }

        /// <summary>
        /// Closes the connection from the server's side.
        /// </summary>
        public void CloseClient()
        {
            if (m_client != null)
                m_client.Close();
        }

        public void Dispose()
        {
            m_listener.Stop();
            CloseClient();
        }

        void Accept()
        {
            try
            {
                m_client = m_listener.AcceptSocket();
            }
            catch (SocketException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            m_accepted.Set();

            byte[] pending = new byte[0];
            byte[] buffer = new byte[8192];
            while (true)
            {
                int count;
                try
                {
                    count = m_client.Receive(buffer);
                }
                catch (Exception)
                {
                    break;
                }
                if (count <= 0)
                    break;

                byte[] data = new byte[pending.Length + count];
                Buffer.BlockCopy(pending, 0, data, 0, pending.Length);
                Buffer.BlockCopy(buffer, 0, data, pending.Length, count);
                int pos = 0;
                while (data.Length - pos >= 4)
                {
                    int size = data[pos] | (data[pos + 1] << 8);
                    if (size < 4 || data.Length - pos < size)
                        break;
                    Frame frame = new Frame();
                    frame.Type = (ushort)(data[pos + 2] | (data[pos + 3] << 8));
                    frame.Body = new byte[size - 4];
                    Buffer.BlockCopy(data, pos + 4, frame.Body, 0, size - 4);
                    m_frames.Add(frame);
                    pos += size;
                }
                pending = new byte[data.Length - pos];
                Buffer.BlockCopy(data, pos, pending, 0, pending.Length);
            }
        }
    }
}
