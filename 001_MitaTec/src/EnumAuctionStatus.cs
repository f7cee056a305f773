/// <summary>
/// State of a goods entry on the auction house.
/// </summary>
public enum EnumAuctionStatus
{
    ITEM_SELLING,
    ITEM_SOLD,
    ITEM_CANCEL,
    ITEM_EXPIRATION,
}
