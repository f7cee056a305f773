namespace MitaTec
{
    /// <summary>
    /// Which module a mail comes from.
    /// </summary>
    public enum ModuleMailTypeEnum
    {
        None = 0,
        System,
        Corps,
        Arena,
        Gow,
    }
}
