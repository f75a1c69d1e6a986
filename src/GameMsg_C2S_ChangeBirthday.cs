/*
 * Sends a birthday change to the server and reads back its result. The request writes year, month
 * and day as three strings, in that order. The reply is read as a result byte, then a birthday
 * string, then a constellation byte. CreateMsg returns an empty reply for doDecode to fill.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 改生日
    /// </summary>
    public class GameMsg_C2S_ChangeBirthday : GameMsgBase
    {
        public string m_szYear;
        public string m_szMonth;
        public string m_szDay;

        public GameMsg_C2S_ChangeBirthday()
            : base(GameMsgType.MSG_C2S_ChangeBirthday)
        {
            // Empty strings are the default, so a request sent before the parts are set still
            // writes three strings.
            m_szYear = "";
            m_szMonth = "";
            m_szDay = "";
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_szYear);
            DataOut.PutString(m_szMonth);
            DataOut.PutString(m_szDay);
            return true;
        }
    }

    /// <summary>
    /// 改生日封包返回
    /// </summary>
    public class GameMsg_S2C_ChangeBirthdayRes : GameMsgBase
    {
        public byte m_nRes;
        public string m_birthday;
        public byte m_constellation;

        public GameMsg_S2C_ChangeBirthdayRes()
            : base(GameMsgType.MSG_S2C_ChangeBirthdayRes)
        {
            m_nRes = 0;
            m_birthday = "";
            m_constellation = 0;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeBirthdayRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = DataIn.GetByte();
            m_birthday = DataIn.GetPerfixString();
            m_constellation = DataIn.GetByte();
            return true;
        }
    }
}
