namespace MitaTec
{
    /// <summary>
    /// Movement speed mode of a character.
    /// </summary>
    public enum MovementMode
    {
        Normal = 0,
        LowSpeed,
        HighSpeed,
    }
}
