/*
 * Represents a server message with no body: doDecode reads nothing, and the message type alone
 * leads DancePartyMsgProcesser to raise the retain-grade push.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 维持当前舞会等级消息处理
    /// </summary>
    public class GameMsg_S2C_RetainDanceGrade : GameMsgBase
    {
        public GameMsg_S2C_RetainDanceGrade()
            : base(GameMsgType.MSG_S2C_RetainDanceGrade)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            return true ;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RetainDanceGrade();
        }

    }
}
