namespace MitaTec
{
    /// <summary>
    /// Connection state of a multi-pvp match user.
    /// </summary>
    public enum MpvpUserConnectStatus
    {
        kOffline = 0,
        kConnected,
        kReady,
    }
}
