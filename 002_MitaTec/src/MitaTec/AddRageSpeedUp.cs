/*
 * Holds a rage generation speed bonus as a fraction, parsed from the first config entries and
 * raised linearly by level. The getter recomputes it from the current Level on each call, and
 * FormatDescribe shows it multiplied by 100.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //怒气生成速度提升
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AddRageSpeedUp : TalentAttribute
    {
        private float m_AddRageSpeedRate = 0;              //怒气生成速度
        private float m_LevelUpRageSpeedRate = 0;          //等级加成

        public override AttributeId GetId()
        {
            return AttributeId.kAddRageSpeedUp;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Missing entries keep the bonus and its step at 0, so an empty config yields a zero
            // bonus at every level.
            if (attri_list.Count > 0)
            {
                m_AddRageSpeedRate = float.Parse(attri_list[0]);
            }

            if (level_add.Count > 0)
            {
                m_LevelUpRageSpeedRate = float.Parse(level_add[0]);
            }
        }

        public float GetAddRageSpeedRate()
        {
            // For example, base 0.2 with step 0.1 at Level 4 gives 0.2 + 0.1*3 = 0.5, which is
            // shown as 50.
            return m_AddRageSpeedRate + m_LevelUpRageSpeedRate * (Level - 1);
        }

        public override void UpdateToLevel(int level)
        {
            m_Level = level;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str
                    , GetAddRageSpeedRate() * 100.0f
                    , TalentAttribute.CHANGE_STR + (m_LevelUpRageSpeedRate * 100.0f));
            }
            else
            {
                format_str = string.Format(format_str
                        , GetAddRageSpeedRate() * 100.0f, "");
            }

            return format_str;
        }
    }
}
