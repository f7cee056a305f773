namespace MitaTec
{
    /// <summary>
    /// A member (or an applicant) of the role's team.
    /// </summary>
    public class GroupMemberInfo
    {
        public ulong Guid;
        public int HeroId;
        public string Nick = "";
        public int Level;
        public int FightingScore;
        public int VipMedalId;
        public UserState Status;
    }
}
