namespace MitaTec
{
    /// <summary>
    /// One player's line of a stage clear result: what it earned and how it fought.
    /// </summary>
    public class Teammate
    {
        public string Nick = "";
        public int ResId;
        public int Level;
        public int Money;
        public int Exp;
        public int TotalDamage;
        public int ReliveTime;
        public int HitCount;
        public bool IsTimeFit;
        public bool IsHitCountFit;
    }
}
