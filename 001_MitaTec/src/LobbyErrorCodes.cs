/// <summary>
/// Results of buying a promotion item.
/// </summary>
public enum LobbyErrorCodes
{
    BuyPromotionItemSuccess = 0,
    BuyPromotionItemNotExist,
    BuyPromotionItemNotInTime,
    BuyPromotionItemAlredyBuyed,
    BuyPromotionItemNotVipLevel,
    BuyPromotionItemNotSpecifyNum,
    NotEnoughDiamond,
    NotEnoughGold,
}
