/*
 * Byte-backed enum of five outcomes: Success is zero, and the failures run from one to four.
 */
namespace UnityGMClient
{
    public enum ESpriteDoTestRes : byte
    {
        ESpriteDoTestRes_Success = 0,
        ESpriteDoTestRes_NotInCatching = 1,
        ESpriteDoTestRes_WrongCatchMode = 2,
        ESpriteDoTestRes_NoCount = 3,
        ESpriteDoTestRes_NotEnoughMoney = 4,
    }
}
