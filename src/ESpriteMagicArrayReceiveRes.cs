/*
 * Byte-backed enum of three outcomes: Success is zero, Invalid is one and InCD is two.
 */
namespace UnityGMClient
{
    public enum ESpriteMagicArrayReceiveRes : byte
    {
        ESpriteMagicArrayReceiveRes_Success = 0,
        ESpriteMagicArrayReceiveRes_Invalid = 1,
        ESpriteMagicArrayReceiveRes_InCD = 2,
    }
}
