/*
 * Byte-backed enum of two states: Fighting is zero and Destroy is one.
 */
namespace UnityGMClient
{
    public enum ESpriteRefreshPointState : byte
    {
        ESpriteRefreshPointState_Fighting = 0,
        ESpriteRefreshPointState_Destroy = 1,
    }
}
