namespace MitaTec
{
    /// <summary>
    /// Kind of a friend query.
    /// </summary>
    public enum QueryType
    {
        ByName = 0,
        ByGuid,
        ByLevel,
    }
}
