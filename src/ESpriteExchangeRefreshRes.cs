/*
 * Byte-backed enum of three outcomes: Success is zero, and the failures are one and two.
 */
namespace UnityGMClient
{
    public enum ESpriteExchangeRefreshRes : byte
    {
        ESpriteExchangeRefreshRes_Success = 0,
        ESpriteExchangeRefreshRes_NoCount = 1,
        ESpriteExchangeRefreshRes_NotEnoughMoney = 2,
    }
}
