/*
 * Byte-backed enum with two outcomes: Success is zero and NotEnoughMoney is one.
 */
namespace UnityGMClient
{
    public enum ESpriteHatchRes : byte
    {
        ESpriteHatchRes_Success = 0,
        ESpriteHatchRes_NotEnoughMoney = 1,
    }
}
