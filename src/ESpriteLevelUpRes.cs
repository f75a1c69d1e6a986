namespace UnityGMClient
{
    /// <summary>
    /// Byte result of a level-up request; zero is success, and the gold and level limits use values
    /// five and six.
    /// </summary>
    public enum ESpriteLevelUpRes : byte
    {
        ESpriteLevelUpRes_Success = 0,
        ESpriteLevelUpRes_NoItem = 1,
        ESpriteLevelUpRes_NotFoundSprite = 2,
        ESpriteLevelUpRes_InvalidItem = 3,
        ESpriteLevelUpRes_NotEnoughItem = 4,
        ESpriteLevelUpRes_MaxLevel = 5,
        ESpriteLevelUpRes_NotEnoughGold = 6,
    }
}
