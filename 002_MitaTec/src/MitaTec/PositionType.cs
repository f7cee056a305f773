namespace MitaTec
{
    /// <summary>
    /// How a character moves to a position.
    /// </summary>
    public enum PositionType
    {
        kWalk = 0,
        kRun,
    }
}
