using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// One side of an arena challenge: who fought, their rank and the damage dealt.
    /// </summary>
    public class ChallengeEntityInfo
    {
        public ulong Guid;
        public int HeroId;
        public int Level;
        public string NickName = "";
        public int FightScore;
        public int Rank;
        public int UserDamage;
        public List<DamageInfo> PartnerDamage = new List<DamageInfo>();
    }
}
