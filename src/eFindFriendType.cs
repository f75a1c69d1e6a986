namespace UnityGMClient
{
    /// <summary>
    /// Byte-backed enum of three kinds, RoleID, RoleName and Sex, with Max equal to that count,
    /// three.
    /// </summary>
    public enum eFindFriendType : byte
    {
        eFindFriendType_RoleID = 0,
        eFindFriendType_RoleName = 1,
        eFindFriendType_Sex = 2,
        eFindFriendType_Max = 3,
    }
}
