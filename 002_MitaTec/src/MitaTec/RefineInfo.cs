namespace MitaTec
{
    /// <summary>
    /// Refining of one equipment position: level and experience.
    /// </summary>
    public class RefineInfo
    {
        public int Level = 0;
        public int Exp = 0;
    }
}
