/*
 * Tells the client that the couple has been separated and by whom. doDecode reads a uint role ID
 * and then a UTF-8 name, in that order.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_NotifydHasBeenSeparated : UnityGMClient.Network.GameMsgBase
    {
        public uint m_nSeparatedBy;
        public string m_strSeparatedBy;

        public GameMsg_S2C_NotifydHasBeenSeparated()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_NotifyHasBeenSeparated)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nSeparatedBy = DataIn.GetUInt();
            m_strSeparatedBy = DataIn.GetUTF8String();
            return true;
        }

        public static GameMsg_S2C_NotifydHasBeenSeparated CreateMsg()
        {
            return new GameMsg_S2C_NotifydHasBeenSeparated();
        }
    }
}
