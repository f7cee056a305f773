public enum UIDialogActionType
{
    /// <summary>
    /// Starts at 1, so 0 is neither Ok nor Cancel.
    /// </summary>
    Type_Ok = 1,       //点击时做的回调
    Type_Cancel = 2,            //点击时做的回调
}
