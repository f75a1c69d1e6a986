/*
 * Decodes the server's reply to a star-skill use into a result code, mapped onto
 * ESpriteUseStarSkillRes, and a byte for the star skill in use. CreateMsg serves as the factory
 * for the message map.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

#region Enums
public enum ESpriteUseStarSkillRes
{
    Success, // 使用成功
    Fail_NotInWar, // 不在会战状态
    Fail_NotOwnedSprite, // 不拥有这个精灵
    Fail_SpriteRestraingMsterLevel, // 精灵等阶不能克制骑士等阶
    Fail_NoValidStarSkill, // 没有有效的星之技能
}
#endregion

namespace UnityGMClient
{
    // Sprite_UseStarSkillRes
    // 响应使用星星技能
    public class GameMsg_S2C_Sprite_UseStarSkillRes : GameMsgBase
    {
        #region Members
        public ESpriteUseStarSkillRes m_nRes;
        public byte m_nUsingStarSkill;

        #endregion
        #region Constructed

        public GameMsg_S2C_Sprite_UseStarSkillRes()
            : base(GameMsgType.MSG_S2S_Sprite_UseStarSkillRes)
        {

        }
        #endregion

        #region Real Process Msg
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The byte is cast directly, so the values 0 to 4 map onto the members in declaration
            // order, with Success as 0.
            m_nRes = (ESpriteUseStarSkillRes)DataIn.GetByte();
            m_nUsingStarSkill = DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Sprite_UseStarSkillRes();
        }

        #endregion Real Process Msg
    }
}
