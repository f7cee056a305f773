/*
 * A talent attribute holding one cooldown rate and its per-level step. Init reads both from
 * config, and UpdateToLevel combines them for a given level.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 所有技能冷却降低比例
    /// xml文件中Attribute中的参数依次为：CDRate
    /// xml文件中LevelAdd中的参数依次为：CDRate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CutAllSkillCDRate : TalentAttribute
    {
        public float CDRate;
        public float LevelAddCDRate;

        public override AttributeId GetId()
        {
            return AttributeId.KCutAllSkillCDRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Only the first entry of each list is used. An empty list keeps the current value,
            // and text that float.Parse cannot read throws.
            if (attri_list.Count >= 1)
            {
                CDRate = float.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddCDRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // The old level's bonus is undone before the new one is applied. With rate 0.5 and
            // step 0.25, going from level 1 to 3 gives 1.0, and going back to level 1 gives 0.5.
            CDRate -= (m_Level - 1) * LevelAddCDRate;
            m_Level = level;
            CDRate += (m_Level - 1) * LevelAddCDRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str, CDRate * 100, "+" + LevelAddCDRate * 100);
            }
            else
            {
                format_str = string.Format(format_str, CDRate * 100, "");
            }
            return format_str;
        }
    }
}
