/*
 * Gives npcs a skill controller type of their own that adds nothing to SkillController.
 */
using GfxModule.Skill;

namespace MitaTec
{
    /// <summary>
    /// An npc's skills.
    /// </summary>
    public class NpcSkillController : SkillController
    {
        public NpcSkillController(NpcInfo npc, GfxSkillSystem gfxSkillSystem)
            : base(npc, gfxSkillSystem)
        {
        }
    }
}
