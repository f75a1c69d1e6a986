/*
 * Values are implicit, so Success is zero, and reordering the members renumbers them.
 */
namespace UnityGMClient
{
    public enum ESpriteSportsBettingRes
    {
        ESpriteSportsBettingRes_Success,
        ESpriteSportsBettingRes_NoClick,
        ESpriteSportsBettingRes_NoCount,
        ESpriteSportsBettingRes_NotEnoughMoney,
    }
}
