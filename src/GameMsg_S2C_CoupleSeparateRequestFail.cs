/*
 * Reports that a separation request failed. doDecode reads one UTF-8 error string into m_strError,
 * and CreateMsg returns a fresh, undecoded instance for the caller to fill.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_CoupleSeparateRequestFail : UnityGMClient.Network.GameMsgBase
    {
        public string m_strError;
        public GameMsg_S2C_CoupleSeparateRequestFail() : base(UnityGMClient.Network.GameMsgType.MSG_S2C_CoupleSeparateRequestFail)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_strError = DataIn.GetUTF8String();
            return true;
        }

        public static GameMsg_S2C_CoupleSeparateRequestFail CreateMsg()
        {
            return new GameMsg_S2C_CoupleSeparateRequestFail();
        }
    }
}
