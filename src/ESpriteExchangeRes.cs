/*
 * Byte-backed enum of four outcomes: Success is zero, and the failures run from one to three.
 */
namespace UnityGMClient
{
    public enum ESpriteExchangeRes : byte
    {
        ESpriteExchangeRes_Success = 0,
        ESpriteExchangeRes_NotFound = 1,
        ESpriteExchangeRes_Locked = 2,
        ESpriteExchangeRes_NotEnoughItem = 3,
    }
}
