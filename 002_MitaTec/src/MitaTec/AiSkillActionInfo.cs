using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// A skill-combo action (action type 4): the skills of the combo are cast one after another.
    /// </summary>
    public class AiSkillActionInfo : AiActionInfo
    {
        public AiSkillActionInfo(AiActionConfig config)
            : base(config)
        {
        }

        public int CurSkillIndex;
        public List<int> CurSkillCombo = new List<int>();

        public List<int> GetSkillCombo()
        {
            return Config.SkillCombo != null ? new List<int>(Config.SkillCombo) : new List<int>();
        }

        public bool CanMoveToCast()
        {
            return Config.CanMoveToCast;
        }
    }
}
