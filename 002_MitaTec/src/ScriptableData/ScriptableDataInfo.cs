namespace ScriptableData
{
    /// <summary>
    /// One top-level statement of a file, such as story(1) { ... }; kept in its full form (a
    /// statement of functions) so callers can always read First.Call and First.Statements.
    /// </summary>
    public class ScriptableDataInfo : StatementData
    {
        private string m_ResourceName = string.Empty;

        public string ResourceName
        {
            get { return m_ResourceName; }
            set { m_ResourceName = value; }
        }
    }
}
