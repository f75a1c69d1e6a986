/*
 * Reports that a couple request failed. Its only payload is a UTF-8 error string read by doDecode,
 * and CreateMsg returns a fresh, undecoded instance.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_SendCoupleRequestFail : UnityGMClient.Network.GameMsgBase
    {
        public string m_strError;

        public GameMsg_S2C_SendCoupleRequestFail()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_SendCoupleRequestFail)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_strError = DataIn.GetUTF8String();
            return true;
        }

        public static GameMsg_S2C_SendCoupleRequestFail CreateMsg()
        {
            return new GameMsg_S2C_SendCoupleRequestFail();
        }
    }
}
