/*
 * Builds the client request to keep the current dance party grade; it has no body, so the type set
 * in the constructor is the whole message.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 请求维持当前舞会等级
    /// </summary>
    public class GameMsg_C2S_RetainDanceGradeReq : GameMsgBase
    {
        public GameMsg_C2S_RetainDanceGradeReq()
            : base(GameMsgType.MSG_C2S_RetainDanceGradeReq)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
}
