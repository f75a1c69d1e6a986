/*
 * Reads the error text the server sends when role creation fails.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 创建角色失败消息
    /// </summary>
    public class GameMsg_S2C_CreateRoleFail : GameMsgBase
    {
        public string m_strError;
        public GameMsg_S2C_CreateRoleFail()
            : base(GameMsgType.MSG_S2C_CreateRoleFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A null buffer leaves m_strError null but the method still returns true, so handlers
            // cannot assume the text is set.
            if (DataIn != null)
            {
                m_strError = DataIn.GetPerfixString();
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CreateRoleFail();
        }
    }
}
