namespace MitaTec
{
    /// <summary>
    /// State of a title the role holds.
    /// </summary>
    public enum TitleState
    {
        UNACQUIRE = 0,
        ACQUIRE,
        ACQUIREANDACTIVE,
        Status_UnHave = UNACQUIRE,
        Status_Have = ACQUIRE,
        Status_Wear = ACQUIREANDACTIVE,
        Type_Have = ACQUIRE,
        Type_In = ACQUIREANDACTIVE,
    }
}
