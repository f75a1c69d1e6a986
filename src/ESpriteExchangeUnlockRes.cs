/*
 * Byte-backed enum of three outcomes: Success is zero, and the failures are one and two.
 */
namespace UnityGMClient
{
    public enum ESpriteExchangeUnlockRes : byte
    {
        ESpriteExchangeUnlockRes_Success = 0,
        ESpriteExchangeUnlockRes_NotFound = 1,
        ESpriteExchangeUnlockRes_NotEnoughMoney = 2,
    }
}
