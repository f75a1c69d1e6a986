namespace UnityGMClient
{
    /// <summary>
    /// Fixed dance group titles held in DanceGroupMember.m_nTitleId; zero is a plain member.
    /// </summary>
    public enum eDanceGroupTitle
    {
        E_DG_TITLE_MEMBER = 0,
        E_DG_TITLE_LEADER = 1,
    }
}
