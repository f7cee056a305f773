/*
 * A talent attribute that adds a number of levels to all skills. The number grows by a fixed step
 * per talent level, and a formatter builds its description text.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 所有技能等级增加
    /// xml文件中Attribute中的参数依次为：SkillLevel
    /// xml文件中LevelAdd中的参数依次为：SkillLevel
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AddAllSkillLevel : TalentAttribute
    {
        public int SkillLevel;
        public int LevelAddSkillLevel;

        public override AttributeId GetId()
        {
            return AttributeId.kAddAllSkillLevel;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 1)
            {
                SkillLevel = int.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddSkillLevel = int.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Undoes the old level's extra before adding the new level's, so SkillLevel stays at
            // base + (level − 1) × LevelAddSkillLevel. With base 2 and step 1, going from level 1
            // to 4 gives 5, and going back to level 2 gives 3.
            SkillLevel -= (m_Level - 1) * LevelAddSkillLevel;
            m_Level = level;
            SkillLevel += (m_Level - 1) * LevelAddSkillLevel;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str, SkillLevel, "+" + LevelAddSkillLevel);
            }
            else
            {
                // Without a level-up the second placeholder is empty, so the step is not shown.
                format_str = string.Format(format_str, SkillLevel, "");
            }
            return format_str;
        }
    }
}
