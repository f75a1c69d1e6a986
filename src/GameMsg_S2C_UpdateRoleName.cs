/*
 * Reads a role's new name as a uint role id followed by a name string, which SyncMsgProgresser
 * hands to its name callback. A null buffer reads nothing and returns false.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    // 通知角色名变化
    public class GameMsg_S2C_UpdateRoleName : GameMsgBase
    {
        public uint m_nRoleID;
        public string m_strName;
        public GameMsg_S2C_UpdateRoleName()
            : base(GameMsgType.MSG_S2C_UpdateRoleName)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRoleID = DataIn.GetUInt();
                m_strName = DataIn.GetPerfixString();
                return true;
            }

            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UpdateRoleName();
        }
    }
}
