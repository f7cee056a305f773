/// <summary>
/// Title states, where None is 0, followed by Type_DontHave, Type_NotWear and Type_Wearing.
/// </summary>
internal enum UITitleStateEnum
{
    None = 0,
    Type_DontHave,
    Type_NotWear,
    Type_Wearing,
}
