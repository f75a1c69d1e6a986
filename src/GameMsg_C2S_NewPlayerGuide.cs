/*
 * Reports one new-player guide step to the server as three bytes: system, module and step, in that
 * order, all taken from the constructor.
 */
using System.Net.Sockets;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
namespace UnityGMClient
{
    /// <summary>
    /// 新手引导步骤信息
    /// </summary>
    public class GameMsg_C2S_NewPlayerGuide : GameMsgBase
    {
        byte m_systemId = 0;
        byte m_moduleId = 0;
        byte m_stepId = 0;
        public GameMsg_C2S_NewPlayerGuide(byte systemId, byte moduleId, byte stepId)
            : base(GameMsgType.GameMsg_C2S_NewPlayerGuide)
        {
            m_systemId = systemId;
            m_moduleId = moduleId;
            m_stepId = stepId;
        }

        public override bool doEncode(NetWriteBuffer dataOut)
        {
            // With a null buffer nothing is written, yet the method still returns true, so the
            // caller sees success.
            if (dataOut != null)
            {
                dataOut.PutByte(m_systemId);
                dataOut.PutByte(m_moduleId);
                dataOut.PutByte(m_stepId);
            }
            return true;
        }
    }
}
