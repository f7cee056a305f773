
/// <summary>
/// Four button states, running from Openned at 0 to Lock at 3.
/// </summary>
public enum ButtonState
{
    Openned = 0,
    Finished,
    UnLock,
    Lock
}
