/// <summary>
/// Result code of an item command (the combine result's ResultCode); 0 is success, as the logic
/// side checks it.
/// </summary>
public enum UInt32CommandErrorType
{
    EC_Success = 0,
    EC_NoRoomForItem,
    EC_NoRoomForItemFromBag,
    EC_RequireLevel,
    EC_NotEnoughMoney,
    EC_NotEnoughExtraMoney,
}
