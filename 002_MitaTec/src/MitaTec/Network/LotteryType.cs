namespace MitaTec.Network
{
    /// <summary>
    /// One draw or ten draws at once.
    /// </summary>
    public enum LotteryType
    {
        Normal = 0,
        Ten,
    }
}
