/*
 * Decodes the list of decorations the player owns: a ushort count followed by that many uint ids.
 * The ids are stored in an array sized to that count.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 更新装饰信息
    /// </summary>
    public class MSG_S2C_SerializeDecoration : GameMsgBase
    {
        public ushort m_nHadCount = 0;                    //已经拥有的装饰数量
        public uint[] m_nHadDecorationArray = null;        //已经拥有的装饰列表

        public MSG_S2C_SerializeDecoration() : base(GameMsgType.MSG_S2C_SerializeDecorationInfo) { }

        static public GameMsgBase CreateMsg() { return new MSG_S2C_SerializeDecoration(); }
        override public bool doDecode(NetReadBuffer DataIn)
        {
            if (null == DataIn)
                return false;

            m_nHadCount = DataIn.GetUShort();
            // The array is rebuilt on each decode and sized from the count. A count of 0 gives an
            // empty array instead of null, and the loop then reads nothing.
            m_nHadDecorationArray = new uint[m_nHadCount];

            for (int i = 0; i < m_nHadDecorationArray.Length; ++i)
            {
                m_nHadDecorationArray[i] = DataIn.GetUInt();
            }
            return true;
        }
    }
}
