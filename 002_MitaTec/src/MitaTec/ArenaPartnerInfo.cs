namespace MitaTec
{
    /// <summary>
    /// A partner of another player as its info screen shows it.
    /// </summary>
    public class ArenaPartnerInfo
    {
        public int id;
        public int AdditionLevel;
        public int SkillStage;
    }
}
