namespace UnityGMClient
{
    /// <summary>
    /// The fixed dance group titles that DanceGroupInfo sets in DanceGroupMember.m_nTitleId: the
    /// ids of EDanceGroupDefaultTitleID.
    /// </summary>
    public enum eDanceGroupTitle
    {
        E_DG_TITLE_LEADER = EDanceGroupDefaultTitleID.EDanceGroupDefaultTitleID_Leader,
        E_DG_TITLE_MEMBER = EDanceGroupDefaultTitleID.EDanceGroupDefaultTitleID_Member,
    }
}
