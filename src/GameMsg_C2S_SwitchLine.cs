/*
 * Defines a request to switch to another line, which encodes the int given to its constructor.
 * Also defines the reply, which decodes a result byte and a destination line. The result byte is
 * also kept as a SwitchLineResult.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 切换线路
    /// </summary>
    public class GameMsg_C2S_SwitchLine : GameMsgBase
    {
        private int m_line;

        public GameMsg_C2S_SwitchLine(int line) : base(GameMsgType.MSG_C2S_SwitchLine)
        {
            m_line = line;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The line is fixed at construction and written as a signed int.
            DataOut.PutInt(m_line);
            return true;
        }
    }

    /// <summary>
    /// 切换线路的结果
    /// </summary>
    public class GameMsg_S2C_SwitchLineRes : GameMsgBase
    {
        public byte m_result;
        public SwitchLineResult m_enumResult;
        public int m_dstLine;
        static public GameMsg_S2C_SwitchLineRes CreateMsg() { return new GameMsg_S2C_SwitchLineRes(); }
        public GameMsg_S2C_SwitchLineRes() : base(GameMsgType.MSG_S2C_SwitchLineRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_result = DataIn.GetByte();
            // The destination line follows the result byte. The cast below reuses the byte already
            // read and does not consume more data.
            m_dstLine = DataIn.GetInt();
            m_enumResult = (SwitchLineResult)m_result;

            return true;
        }
    }
}
