/*
 * Decodes the server's reply to the retain-grade request as a result byte followed by a prefixed
 * result string, with nothing further read. CreateMsg is the factory registered for this type.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求维持当前舞会等级结果
    /// </summary>
    public class GameMsg_S2C_RetainDanceGradeRes : GameMsgBase
    {
        public byte m_nResult;
        public string m_strResult;

        public GameMsg_S2C_RetainDanceGradeRes()
            : base(GameMsgType.MSG_S2C_RetainDanceGradeRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Unlike the exchange replies, no ID comes before the result here.
            m_nResult = DataIn.GetByte();
            m_strResult = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RetainDanceGradeRes();
        }
    }
}
