namespace MitaTec
{
    /// <summary>
    /// A drop lying in the scene: what it gives and how it looks.
    /// </summary>
    public class DropOutInfo
    {
        public DropOutType DropType;
        public string Model = "";
        public string Particle = "";
        public int Value;
    }
}
