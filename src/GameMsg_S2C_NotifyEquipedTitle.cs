/*
 * Reads which title a role now has equipped: a uint role id followed by a ushort title id. The
 * message is built under the MSG_S2C_NotifyRoleTitleChanged type, and CreateMsg returns the
 * concrete type rather than GameMsgBase.
 */
using System;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
namespace UnityGMClient
{
    /// <summary>
    /// 同步装备的称号
    /// </summary>
    public class GameMsg_S2C_NotifyEquipedTitle : GameMsgBase
    {
        public uint m_nRoleID;
        public UInt16 m_nCurTitleID;
        public GameMsg_S2C_NotifyEquipedTitle() : base(GameMsgType.MSG_S2C_NotifyRoleTitleChanged)
        {
            
        }
        public static GameMsg_S2C_NotifyEquipedTitle CreateMsg()
        {
            return new GameMsg_S2C_NotifyEquipedTitle();
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_nCurTitleID = DataIn.GetUShort();
            return true;
        }
    }
}
