namespace UnityGMClient
{
    /// <summary>
    /// Byte result of an evolve request; zero means success, and values must stay unchanged because
    /// the client and server compare them.
    /// </summary>
    public enum ESpriteEvolveRes : byte
    {
        ESpriteEvolveRes_Success = 0,
        ESpriteEvolveRes_NotFoundSprite = 1,
        ESpriteEvolveRes_MaxStarLevel = 2,
        ESpriteEvolveRes_NoEnoughLevel = 3,
        ESpriteEvolveRes_NotEnoughMaterial = 4,
        ESpriteEvolveRes_WrongMaterial = 5,
        ESpriteEvolveRes_NotEnoughGold = 6,
    }
}
