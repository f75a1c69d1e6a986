/*
 * Byte-backed enum with two members: Once is zero and Ten is one.
 */
namespace UnityGMClient
{
    public enum ESpriteHatchType : byte
    {
        ESpriteHatchType_Once = 0,
        ESpriteHatchType_Ten = 1,
    }
}
