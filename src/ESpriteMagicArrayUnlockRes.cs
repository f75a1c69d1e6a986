/*
 * Byte-backed enum of four outcomes: Success is zero, and the three failures take one to three.
 */
namespace UnityGMClient
{
    public enum ESpriteMagicArrayUnlockRes : byte
    {
        ESpriteMagicArrayUnlockRes_Success = 0,
        ESpriteMagicArrayUnlockRes_NotFoundPos = 1,
        ESpriteMagicArrayUnlockRes_Unlocked = 2,
        ESpriteMagicArrayUnlockRes_NotEnoughMoney = 3,
    }
}
