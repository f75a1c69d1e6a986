/*
 * Handles a server message that carries no fields. doDecode reads nothing and always returns true,
 * so the arrival of this message type is itself the signal to the client.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 也是第一条信息相应，此信息无所谓的字段了
    /// </summary>
    public class GameMsg_S2C_RequireCreateRole : GameMsgBase
    {
        public GameMsg_S2C_RequireCreateRole()
            : base(GameMsgType.MSG_S2C_RequireCreateRole)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RequireCreateRole();
        }
    }

}
