/*
 * Tells the client that a wedding room was created. It carries the room ID as a uint, followed by
 * the room password as a length-prefixed string read with GetPerfixString.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_NotifyCreateWeddingRoom : UnityGMClient.Network.GameMsgBase
    {
        public uint m_nRoomID;
        public string m_strPassword;

        public GameMsg_S2C_NotifyCreateWeddingRoom() : base(UnityGMClient.Network.GameMsgType.MSG_S2C_NotifyCreateWeddingRoom)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRoomID = DataIn.GetUInt();
            m_strPassword = DataIn.GetPerfixString();

            return true;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyCreateWeddingRoom();
        }
    }
}
