using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    /// <summary>
    /// Base of every message. On the wire a message is one frame: a ushort size that counts the
    /// whole frame, the ushort type, then the body that doEncode writes and doDecode reads.
    /// </summary>
    public class GameMsgBase
    {
        public GameMsgType Type;

        /// <summary>
        /// Size of the received frame, set by MsgMap before decodeMessage.
        /// </summary>
        protected int m_nSize = 0;

        public GameMsgBase(GameMsgType type)
        {
            Type = type;
        }

        public virtual bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }

        public virtual bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public void SetSize(int size)
        {
            m_nSize = size;
        }

        /// <summary>
        /// Decodes the body, which starts at the read position (just after the type). A decoder
        /// that reads past the received data fails: the position is set to the end of the frame
        /// and false is returned, so the next frame is read from its start.
        /// </summary>
        public bool decodeMessage(NetReadBuffer DataIn)
        {
            int bodyStart = DataIn.getPostion();
            try
            {
                return doDecode(DataIn);
            }
            catch (Exception e)
            {
                CSingleton<CTrace>.Singleton.error("decodeMessage failed, msg type = {0}, {1}", Type.ToString(), e.Message);
                DataIn.setPostion(bodyStart + m_nSize - 4);
                return false;
            }
        }

        /// <summary>
        /// The whole frame of this message, or null when doEncode fails.
        /// </summary>
        public byte[] encodeMessage()
        {
            NetWriteBuffer body = new NetWriteBuffer();
            if (!doEncode(body))
                return null;

            NetWriteBuffer frame = new NetWriteBuffer();
            frame.PutUShort((ushort)(body.Length + 4));
            frame.PutUShort((ushort)Type);
            frame.PutBytes(body.ToArray());
            return frame.ToArray();
        }
    }
}
