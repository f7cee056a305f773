/*
 * Holds a dodge chance as a fraction, parsed from config and raised by a fixed step per level.
 * GetAvoidanceRate recomputes it from Level on each call, and FormatDescribe shows it multiplied
 * by 100.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //闪避几率
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AvoidanceRate : TalentAttribute
    {
        private float m_Rate = 0;              //闪避几率
        private float m_LevelUpRate = 0;          //等级加成

        public override AttributeId GetId()
        {
            return AttributeId.kAvoidanceRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Only the first entry of each list is read, and any further entries are ignored.
            if (attri_list.Count > 0)
            {
                m_Rate = float.Parse(attri_list[0]);
            }

            if (level_add.Count > 0)
            {
                m_LevelUpRate = float.Parse(level_add[0]);
            }
        }

        public float GetAvoidanceRate()
        {
            // For example, base 0.05 with step 0.02 at Level 2 gives 0.07, which is shown as 7.
            // Nothing here limits the sum to 1.
            return m_Rate + m_LevelUpRate * (Level - 1);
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
                    , GetAvoidanceRate() * 100.0f
                    , TalentAttribute.CHANGE_STR + (m_LevelUpRate * 100.0f));
            }
            else
            {
                format_str = string.Format(format_str
                        , GetAvoidanceRate() * 100.0f, "");
            }

            return format_str;
        }
    }
}
