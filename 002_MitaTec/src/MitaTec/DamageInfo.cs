namespace MitaTec
{
    /// <summary>
    /// Damage one partner (by owner id) dealt in a challenge.
    /// </summary>
    public class DamageInfo
    {
        public int OwnerId;
        public int Damage;
    }
}
