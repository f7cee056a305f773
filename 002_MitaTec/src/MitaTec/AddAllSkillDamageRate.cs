/*
 * A talent attribute that raises the damage of all skills by a rate. The rate grows linearly with
 * talent level and is shown as a percent in descriptions.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 所有技能伤害加成
    /// xml文件中Attribute中的参数依次为：DamageRate
    /// xml文件中LevelAdd中的参数依次为：DamageRate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AddAllSkillDamageRate : TalentAttribute
    {
        public float DamageRate;
        public float LevelAddDamageRate;

        public override AttributeId GetId()
        {
            return AttributeId.kAddAllSkillDamageRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 1)
            {
                DamageRate = float.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddDamageRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Removes the old level's bonus before adding the new one, which keeps DamageRate at
            // base + (level − 1) × LevelAddDamageRate. With a base of 0.5 and 0.25 per level,
            // going from level 1 to 3 gives 1.0.
            DamageRate -= (m_Level - 1) * LevelAddDamageRate;
            m_Level = level;
            DamageRate += (m_Level - 1) * LevelAddDamageRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // {0} gets the rate as a percent and {1} gets the per-level step, for example 100
                // and +25.
                format_str = string.Format(format_str, DamageRate * 100, "+" + LevelAddDamageRate * 100);
            }
            else
            {
                format_str = string.Format(format_str, DamageRate * 100, "");
            }
            return format_str;
        }
    }
}
