namespace MitaTec
{
    /// <summary>
    /// A skill in a skill chain (a category's head skill and what follows it).
    /// </summary>
    public class SkillNode
    {
        public int SkillId;
        public SkillCategory Category = SkillCategory.kNone;
        public SkillNode NextSkillNode;

        public SkillNode(int skillId)
        {
            SkillId = skillId;
        }
    }
}
