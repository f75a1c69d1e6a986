namespace UnityGMClient
{
    /// <summary>
    /// Fixed dance group titles held in DanceGroupMember.m_nTitleId, the same ids as
    /// EDanceGroupDefaultTitleID.
    /// </summary>
    public enum eDanceGroupTitle
    {
        E_DG_TITLE_MEMBER = 3,
        E_DG_TITLE_LEADER = 1,
    }
}
