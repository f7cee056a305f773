/// <summary>
/// Background of a black-market cell.
/// </summary>
public enum BlackMarketCellBgTexType
{
    BlackMarketTexType_Square,
    BlackMarketTexType_Shield,
}
