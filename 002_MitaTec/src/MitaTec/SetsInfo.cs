namespace MitaTec
{
    /// <summary>
    /// How many pieces of one equipment set are worn.
    /// </summary>
    public class SetsInfo
    {
        public int SetsId = 0;
        public int OwnNum = 0;
    }
}
