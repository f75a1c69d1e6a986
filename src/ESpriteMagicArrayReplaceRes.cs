/*
 * Byte-backed enum of six outcomes: Success is zero, and the failures NotFoundPos through
 * NotEnoughStarLevel take one to five.
 */
namespace UnityGMClient
{
    public enum ESpriteMagicArrayReplaceRes : byte
    {
        ESpriteMagicArrayReplaceRes_Success = 0,
        ESpriteMagicArrayReplaceRes_NotFoundPos = 1,
        ESpriteMagicArrayReplaceRes_Locked = 2,
        ESpriteMagicArrayReplaceRes_NotReceived = 3,
        ESpriteMagicArrayReplaceRes_NotFoundSprite = 4,
        ESpriteMagicArrayReplaceRes_NotEnoughStarLevel = 5,
    }
}
