/*
 * Byte-backed enum with two outcomes: Success is zero and NotEnoughMoney is one.
 */
namespace UnityGMClient
{
    public enum ESpriteMagicArraySpeedUpRes : byte
    {
        ESpriteMagicArraySpeedUpRes_Success = 0,
        ESpriteMagicArraySpeedUpRes_NotEnoughMoney = 1,
    }
}
