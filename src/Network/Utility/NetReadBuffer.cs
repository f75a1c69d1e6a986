using System;
using System.Text;

namespace UnityGMClient.Network.Utility
{
    /// <summary>
    /// Reads little-endian fields from received bytes, from the position up to the max data
    /// position. A read past that end throws, so a decoder never takes bytes that have not arrived.
    /// </summary>
    public class NetReadBuffer
    {
        byte[] m_buffer;
        int m_nPosition = 0;
        int m_nMaxDataPosition = 0;

        public NetReadBuffer(byte[] data) : this(data, data.Length)
        {
        }

        public NetReadBuffer(byte[] data, int length)
        {
            m_buffer = data;
            m_nMaxDataPosition = length;
        }

        public int getPostion()
        {
            return m_nPosition;
        }

        public void setPostion(int position)
        {
            m_nPosition = position;
        }

        /// <summary>
        /// Bytes left between the position and the max data position.
        /// </summary>
        public int remaining()
        {
            return m_nMaxDataPosition - m_nPosition;
        }

        int Take(int count)
        {
            if (count > remaining())
            {
                throw new IndexOutOfRangeException("NetReadBuffer: read of " + count + " bytes with " + remaining() + " remaining");
            }
            int start = m_nPosition;
            m_nPosition += count;
            return start;
        }

        ulong GetRaw(int count)
        {
            int start = Take(count);
            ulong value = 0;
            for (int i = 0; i < count; i++)
            {
                value |= (ulong)m_buffer[start + i] << (8 * i);
            }
            return value;
        }

        public byte GetByte() { return (byte)GetRaw(1); }
        public bool GetBool() { return GetRaw(1) != 0; }
        public short GetShort() { return (short)GetRaw(2); }
        public ushort GetUShort() { return (ushort)GetRaw(2); }
        public int GetInt() { return (int)GetRaw(4); }
        public uint GetUInt() { return (uint)GetRaw(4); }
        public long GetInt64() { return (long)GetRaw(8); }
        public float GetFloat() { return BitConverter.ToSingle(BitConverter.GetBytes((uint)GetRaw(4)), 0); }

        /// <summary>
        /// A ushort byte count, then that many UTF-8 bytes: the form PutString writes.
        /// </summary>
        public string GetPerfixString()
        {
            int length = GetUShort();
            int start = Take(length);
            return Encoding.UTF8.GetString(m_buffer, start, length);
        }

        /// <summary>
        /// UTF-8 bytes up to a terminating zero byte, which is consumed too. This form carries no
        /// length, so it is not interchangeable with GetPerfixString.
        /// </summary>
        public string GetUTF8String()
        {
            int end = Array.IndexOf(m_buffer, (byte)0, m_nPosition, Math.Max(remaining(), 0));
            if (end < 0)
            {
                throw new IndexOutOfRangeException("NetReadBuffer: string without its terminating zero");
            }
            int start = Take(end - m_nPosition + 1);
            return Encoding.UTF8.GetString(m_buffer, start, end - start);
        }
    }
}
