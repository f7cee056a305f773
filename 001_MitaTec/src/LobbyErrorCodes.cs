/// <summary>
/// Results of buying a promotion item, as the lobby sends them (an int).
/// </summary>
public static class LobbyErrorCodes
{
    public const int BuyPromotionItemSuccess = 0;
    public const int BuyPromotionItemNotExist = 1;
    public const int BuyPromotionItemNotInTime = 2;
    public const int BuyPromotionItemAlredyBuyed = 3;
    public const int BuyPromotionItemNotVipLevel = 4;
    public const int BuyPromotionItemNotSpecifyNum = 5;
    public const int NotEnoughDiamond = 6;
    public const int NotEnoughGold = 7;
}
