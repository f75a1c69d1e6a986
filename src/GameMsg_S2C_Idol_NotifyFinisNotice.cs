/*
 * Decodes a server push carrying one 16-bit notice id, registered under the message type
 * MSG_S2C_NotifyFinishNotice.
 */
namespace UnityGMClient
{
    using UnityGMClient.Network;
    using UnityGMClient.Network.Utility;
    using UnityGMClient;

    public class GameMsg_S2C_Idol_NotifyFinisNotice : GameMsgBase
    {
        /// <summary>
        /// Has the same 16-bit width as the notice ids sent in the reward and receive requests.
        /// </summary>
        public ushort m_nID;

        public GameMsg_S2C_Idol_NotifyFinisNotice()
            : base(GameMsgType.MSG_S2C_NotifyFinishNotice)
        {
        }

        public static GameMsg_S2C_Idol_NotifyFinisNotice CreateMsg()
        {
            return new GameMsg_S2C_Idol_NotifyFinisNotice();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetUShort();
            return true;
        }
    }	
}
