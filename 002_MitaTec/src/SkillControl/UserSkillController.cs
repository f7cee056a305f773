using GfxModule.Skill;
using MitaTec;

namespace SkillControl
{
    /// <summary>
    /// A user's (or robot's) skills.
    /// </summary>
    public class UserSkillController : SkillController
    {
        public UserSkillController(UserInfo user, GfxSkillSystem gfxSkillSystem)
            : base(user, gfxSkillSystem)
        {
        }
    }
}
