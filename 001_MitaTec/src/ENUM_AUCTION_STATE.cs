/// <summary>
/// State of a sold or expired auction entry as the goods item shows it.
/// </summary>
public enum ENUM_AUCTION_STATE
{
    Sold_t,
    Expire_t,
}
