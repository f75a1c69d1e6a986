/*
 * Int-backed enum of five states with explicit values, from None as zero to Destroy as four.
 */
namespace UnityGMClient
{
    public enum eQuestState
    {
        eQuestState_None = 0,
        eQuestState_Accepted = 1,
        eQuestState_Completed = 2,
        eQuestState_HasReward = 3,
        eQuestState_Destroy = 4,
    }
}
