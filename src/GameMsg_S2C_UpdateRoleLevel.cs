/*
 * Reads a role's new level as a uint role id followed by a ushort level, which SyncMsgProgresser
 * passes to its level callback. A null buffer reads nothing and returns false.
 */
using System;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    // 通知角色等级变化
    public class GameMsg_S2C_UpdateRoleLevel : GameMsgBase
    {
        public uint m_nRoleID;
        public UInt16 m_nLevel;

        public GameMsg_S2C_UpdateRoleLevel()
            : base(GameMsgType.MSG_S2C_UpdateRoleLevel)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRoleID = DataIn.GetUInt();
                m_nLevel = DataIn.GetUShort();
                return true;
            }

            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UpdateRoleLevel();
        }
    }
}
