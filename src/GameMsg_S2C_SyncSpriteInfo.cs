/*
 * Reads a sprite's basic data for a role: role id, type id and name, in that order. doDecode reads
 * nothing and returns false when given a null buffer, and the fields keep their defaults until a
 * decode succeeds.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 同步萌宠基本信息
    /// </summary>
    public class GameMsg_S2C_SyncSpriteInfo : GameMsgBase
    {
        public uint m_nRoleId;
        public uint m_nTypeID;
        public string m_strSpriteName;

        public GameMsg_S2C_SyncSpriteInfo()
            : base(GameMsgType.MSG_S2C_SyncSpriteInfo)
        {
          
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRoleId = DataIn.GetUInt();
                m_nTypeID = DataIn.GetUInt();
                m_strSpriteName = DataIn.GetPerfixString();
                return true;
            }
            return false;
        }
        
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SyncSpriteInfo();
        }
    }
}
