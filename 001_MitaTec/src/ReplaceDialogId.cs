/// <summary>
/// Dialog ids start at 1, and kItemAlert is the only member.
/// </summary>
public enum ReplaceDialogId
{
    kItemAlert = 1,
}
