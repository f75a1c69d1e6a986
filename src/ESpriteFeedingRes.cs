namespace UnityGMClient
{
    /// <summary>
    /// Byte result of a feeding request; zero is success, and MaxSatiety is a distinct value from
    /// item failures.
    /// </summary>
    public enum ESpriteFeedingRes : byte
    {
        ESpriteFeedingRes_Success = 0,
        ESpriteFeedingRes_NotFoundSprite = 1,
        ESpriteFeedingRes_InvalidItem = 2,
        ESpriteFeedingRes_MaxSatiety = 3,
        ESpriteFeedingRes_NotEnoughItem = 4,
    }
}
