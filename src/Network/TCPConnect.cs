using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    /// <summary>
    /// The connection to the game server (CGameClient.net). Connecting and receiving run on a
    /// background thread, which only appends to m_inbox; TrySendMsg, called from
    /// CGameClient.Update, sends the queued messages and then hands what the thread received to
    /// MsgMap and the connect and disconnect messages to CGameClient.msgQueue, all on the thread
    /// that calls Update. Those messages are therefore dispatched by the next Update.
    /// </summary>
    public class TCPConnect
    {
        Socket m_socket;
        bool m_bConnected = false;
        Queue<GameMsgBase> m_sendQueue = new Queue<GameMsgBase>();

        // Received bytes (byte[]) and connect/disconnect messages (GameMsgBase), in arrival order.
        readonly object m_lock = new object();
        List<object> m_inbox = new List<object>();

        // Received bytes not yet decoded: a frame that is still incomplete waits here.
        byte[] m_recvData = new byte[0];
        int m_nRecvLength = 0;

        public void InitServerConnect()
        {
            Disconnect();
            lock (m_lock)
            {
                m_inbox.Clear();
            }
            m_sendQueue.Clear();
            m_nRecvLength = 0;
        }

        public bool IsConnected
        {
            get { return m_bConnected; }
        }

        /// <summary>
        /// Starts connecting and returns at once; the outcome reaches ConnectMsgProcesser as
        /// GameMsg_Connect(success).
        /// </summary>
        public void Connect(string host, int port)
        {
            Disconnect();
            m_nRecvLength = 0;
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = true;
            lock (m_lock)
            {
                m_socket = socket;
            }
            Thread thread = new Thread(() => Run(socket, host, port));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Closes the connection; the disconnect callback is called from the next Update.
        /// </summary>
        public void Disconnect()
        {
            Close(m_socket, new GameMsg_Disconnect());
        }

        // Closes the socket if it is still the current one and posts msg.
        void Close(Socket socket, GameMsgBase msg)
        {
            lock (m_lock)
            {
                if (socket == null || socket != m_socket)
                    return;
                m_socket = null;
                m_bConnected = false;
                socket.Close();
                m_inbox.Add(msg);
            }
        }

        /// <summary>
        /// Queues a message; TrySendMsg sends it once connected.
        /// </summary>
        public void SendMessage(GameMsgBase msg)
        {
            m_sendQueue.Enqueue(msg);
        }

        public void TrySendMsg()
        {
            while (m_bConnected && m_sendQueue.Count > 0)
            {
                GameMsgBase msg = m_sendQueue.Dequeue();
                byte[] frame = msg.encodeMessage();
                if (frame == null)
                {
                    CSingleton<CTrace>.Singleton.error("Encode message failed, Message Type = {0}", msg.Type.ToString());
                    continue;
                }
                try
                {
                    m_socket.Send(frame);
                }
                catch (Exception e)
                {
                    CSingleton<CTrace>.Singleton.error("Send message failed: {0}", e.Message);
                    Disconnect();
                }
            }

            List<object> received;
            lock (m_lock)
            {
                received = m_inbox;
                m_inbox = new List<object>();
            }
            foreach (object item in received)
            {
                GameMsgBase msg = item as GameMsgBase;
                if (msg != null)
                {
                    if (msg is GameMsg_Connect && ((GameMsg_Connect)msg).m_bSucceed && m_socket != null)
                        m_bConnected = true;
                    CSingleton<CGameClient>.Singleton.msgQueue.Enqueue(msg);
                }
                else
                {
                    HandleReceived((byte[])item);
                }
            }
        }

        void HandleReceived(byte[] data)
        {
            if (m_nRecvLength + data.Length > m_recvData.Length)
                Array.Resize(ref m_recvData, Math.Max(m_recvData.Length * 2, m_nRecvLength + data.Length));
            Buffer.BlockCopy(data, 0, m_recvData, m_nRecvLength, data.Length);
            m_nRecvLength += data.Length;

            // MsgMap stops at an incomplete frame, which stays here until the rest of it arrives.
            NetReadBuffer readBuffer = new NetReadBuffer(m_recvData, m_nRecvLength);
            CSingleton<CGameClient>.Singleton.msgMap.HandleMsg(readBuffer);
            int used = readBuffer.getPostion();
            m_nRecvLength -= used;
            Buffer.BlockCopy(m_recvData, used, m_recvData, 0, m_nRecvLength);
        }

        void Post(object item)
        {
            lock (m_lock)
            {
                m_inbox.Add(item);
            }
        }

        void Run(Socket socket, string host, int port)
        {
            try
            {
                socket.Connect(host, port);
            }
            catch (Exception)
            {
                Close(socket, new GameMsg_Connect(false));
                return;
            }
            Post(new GameMsg_Connect(true));

            byte[] buffer = new byte[8192];
            while (true)
            {
                int count;
                try
                {
                    count = socket.Receive(buffer);
                }
                catch (Exception)
                {
                    count = 0;
                }
                if (count <= 0)
                    break;
                byte[] data = new byte[count];
                Buffer.BlockCopy(buffer, 0, data, 0, count);
                Post(data);
            }

            // Closed by the server or lost; a Disconnect call has already posted its own message.
            Close(socket, new GameMsg_Disconnect());
        }
    }
}
