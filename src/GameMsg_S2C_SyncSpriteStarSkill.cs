/*
 * Reads a role's sprite star-skill state: a uint role id followed by a byte, the same kind of byte
 * that COtherRoleInfo keeps as m_nUsingStarSkill. A null buffer reads nothing and returns false.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_SyncSpriteStarSkill : GameMsgBase
    {
        public uint m_nRoleID;
        public byte m_nUsingStarSkill;

        public GameMsg_S2C_SyncSpriteStarSkill()
            : base(GameMsgType.MSG_S2C_SyncSpriteStarSkill)
        {
           
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRoleID = DataIn.GetUInt();
                m_nUsingStarSkill = DataIn.GetByte();
                return true;
            }
            return false;
        }
        
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SyncSpriteStarSkill();
        }
    }
}
