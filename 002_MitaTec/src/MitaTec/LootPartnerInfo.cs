namespace MitaTec
{
    /// <summary>
    /// A partner of a loot target: partner id, addition level and skill stage.
    /// </summary>
    public class LootPartnerInfo
    {
        public int id;
        public int AdditionLevel;
        public int SkillStage;
    }
}
