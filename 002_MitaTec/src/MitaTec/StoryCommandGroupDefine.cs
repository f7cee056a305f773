namespace MitaTec
{
    /// <summary>
    /// The groups story commands are registered in: the general commands every script may use, and
    /// the GM commands.
    /// </summary>
    public enum StoryCommandGroupDefine
    {
        GENERAL = 0,
        GM,
        MAX,
    }
}
