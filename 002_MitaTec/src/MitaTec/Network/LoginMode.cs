namespace MitaTec.Network
{
    /// <summary>
    /// How the lobby client logs in once the version check has passed: with the account name alone, with the
    /// SDK's account credentials, or with both.
    /// </summary>
    public enum LoginMode
    {
        DirectLogin = 0,
        AccountLogin,
        FullAccount,
    }
}
