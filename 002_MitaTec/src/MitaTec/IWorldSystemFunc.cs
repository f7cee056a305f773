namespace MitaTec
{
    /// <summary>
    /// What WorldSystem keeps in its list of timed world items (the scroll messages from the config
    /// and the week-limited activity counters); the list only holds them, so nothing is asked of
    /// an item.
    /// </summary>
    public interface IWorldSystemFunc
    {
    }
}
