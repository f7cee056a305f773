/// <summary>
/// Results of the auction-house operations, as the sale panels compare them.
/// </summary>
public enum ENUM_SALEBUY_OPERATE_RESULT
{
    Unknown_t,
    SaleSuccess_t,
    BuySuccess_t,
    UnshelveSuccess_t,
    ReceiveSuccess_t,
    NumError_t,
    PriceError_t,
    ItemNotExist_t,
    GoldError_t,
    CfgError_t,
    GoldNotEnouch_t,
    GoodsNotShelve_t,
    BuySelfGoods_t,
    MoneyNotEnough_t,
    AlreadySoldGoods_t,
}
