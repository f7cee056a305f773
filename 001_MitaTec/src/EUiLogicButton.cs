/// <summary>
/// The button of a dialog that its callback receives (as int): 1 is the confirm button, as in
/// UIDialogRetT.
/// </summary>
public enum EUiLogicButton
{
    Type_Confirm = 1,
}
