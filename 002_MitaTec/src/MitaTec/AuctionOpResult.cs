namespace MitaTec
{
    /// <summary>
    /// Result of an auction operation sent by the lobby.
    /// </summary>
    public enum AuctionOpResult
    {
        Success_PutAway = 0,
        Success_UnShelve,
        Success_BuySucceed,
        Success_Cancel,
    }
}
