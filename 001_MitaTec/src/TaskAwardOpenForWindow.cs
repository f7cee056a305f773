/// <summary>
/// Which window a task award view was opened for, numbered 0 to 10.
/// </summary>
public enum TaskAwardOpenForWindow
{
    W_GameTask = 0,
    W_MermanKing,
    W_SellGain,
    W_Trial,
    W_Activity,
    W_SECRETAREANOTFINISH,      //神秘地域  未完成
    W_SECRETAREAFINISH,         //神秘地域  已完成
    W_LuckDraw,
    W_StarAward,
    W_Invitation,
    W_OnlinePreview,
}
