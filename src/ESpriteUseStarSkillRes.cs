/*
 * Byte-backed enum of six outcomes: Success is zero, and the failures NotCarrySprite through
 * NoStarSkill take one to five.
 */
namespace UnityGMClient
{
    public enum ESpriteUseStarSkillRes : byte
    {
        ESpriteUseStarSkillRes_Success = 0,
        ESpriteUseStarSkillRes_NotCarrySprite = 1,
        ESpriteUseStarSkillRes_NotEnoughStarLevel = 2,
        ESpriteUseStarSkillRes_IsUsing = 3,
        ESpriteUseStarSkillRes_NotUsing = 4,
        ESpriteUseStarSkillRes_NoStarSkill = 5,
    }
}
