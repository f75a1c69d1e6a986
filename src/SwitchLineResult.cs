namespace UnityGMClient
{
    /// <summary>
    /// Int-backed enum with implicit values zero to three, starting with Success; reordering the
    /// members renumbers them.
    /// </summary>
    public enum SwitchLineResult
    {
        Success,
        ServerNotExists,
        ServerFull,
        ServerNotMatchInstaller,
    }
}
