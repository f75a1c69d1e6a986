using System;
using System.Text;

namespace UnityGMClient.Network.Utility
{
    /// <summary>
    /// Growing byte buffer that a message writes its body into. Numbers are little-endian, the
    /// byte order NetReadBuffer reads.
    /// </summary>
    public class NetWriteBuffer
    {
        byte[] m_buffer = new byte[256];
        int m_nPosition = 0;

        /// <summary>
        /// Bytes written so far.
        /// </summary>
        public int Length
        {
            get { return m_nPosition; }
        }

        public byte[] ToArray()
        {
            byte[] data = new byte[m_nPosition];
            Buffer.BlockCopy(m_buffer, 0, data, 0, m_nPosition);
            return data;
        }

        void PutRaw(ulong value, int count)
        {
            Reserve(count);
            for (int i = 0; i < count; i++)
            {
                m_buffer[m_nPosition++] = (byte)(value >> (8 * i));
            }
        }

        void Reserve(int count)
        {
            if (m_nPosition + count > m_buffer.Length)
            {
                Array.Resize(ref m_buffer, Math.Max(m_buffer.Length * 2, m_nPosition + count));
            }
        }

        public void PutByte(byte value) { PutRaw(value, 1); }
        public void PutBool(bool value) { PutRaw(value ? 1UL : 0UL, 1); }
        public void PutShort(short value) { PutRaw((ushort)value, 2); }
        public void PutUShort(ushort value) { PutRaw(value, 2); }
        public void PutInt(int value) { PutRaw((uint)value, 4); }
        public void PutUInt(uint value) { PutRaw(value, 4); }
        public void PutInt64(long value) { PutRaw((ulong)value, 8); }
        public void PutFloat(float value) { PutRaw(BitConverter.ToUInt32(BitConverter.GetBytes(value), 0), 4); }

        public void PutBytes(byte[] data)
        {
            Reserve(data.Length);
            Buffer.BlockCopy(data, 0, m_buffer, m_nPosition, data.Length);
            m_nPosition += data.Length;
        }

        /// <summary>
        /// A ushort byte count, then the UTF-8 bytes; GetPerfixString reads it back. null goes out
        /// as an empty string.
        /// </summary>
        public void PutString(string value)
        {
            byte[] data = Encoding.UTF8.GetBytes(value ?? "");
            PutUShort((ushort)data.Length);
            PutBytes(data);
        }
    }
}
