/// <summary>
/// The two kinds of goods the sale item panel sells.
/// </summary>
public enum AuctoinItemType
{
    ITEM_1 = 1,
    ITEM_2 = 2,
}
