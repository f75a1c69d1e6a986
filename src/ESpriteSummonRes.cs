namespace UnityGMClient
{
    /// <summary>
    /// Byte result of a summon; zero is success and the other codes keep their explicit numbers.
    /// </summary>
    public enum ESpriteSummonRes : byte
    {
        ESpriteSummonRes_Success = 0,
        ESpriteSummonRes_NotFoundType = 1,
        ESpriteSummonRes_NotEnoughItem = 2,
    }
}
