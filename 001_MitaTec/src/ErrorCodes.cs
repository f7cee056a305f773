/// <summary>
/// General lobby result codes the screens compare.
/// </summary>
public enum ErrorCodes
{
    OK = 0,
    Error_InTeam,
    Error_IsInArena,
    Error_OtherMatching,
    Error_TopLadderServerBusy,
    NotEnoughVitality,
    CantAddItemDoNotHaveEnoughBagGrid,
}
