/// <summary>
/// Dialog layout stored in a byte, where the one-button layout is 0 and the default.
/// </summary>
public enum UIDialogType : byte
{
    Type_OneConfirmButton = 0,  //只有一个确认按钮的提示框
    Type_TweButton = 1,         //有两个按钮的提示框
}
