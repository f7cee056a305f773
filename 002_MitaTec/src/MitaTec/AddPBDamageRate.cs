/*
 * Holds an added damage rate against enemies from PB. Init reads the rate from config strings,
 * GetPBDamageRate scales it by level each time it is called, and FormatDescribe writes it into a
 * text template as a percentage.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //PB 出来的任何敌人都会受到附加的伤害
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AddPBDamageRate : TalentAttribute
    {
        private float m_Rate = 0;              //伤害加成
        private float m_LevelUpRate = 0;          //等级加成

        public override AttributeId GetId()
        {
            return AttributeId.kAddPBDamageRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Only the first entry of each list is read. An empty list leaves the field at 0, and
            // non-numeric text makes float.Parse throw.
            if (attri_list.Count > 0)
            {
                m_Rate = float.Parse(attri_list[0]);
            }

            if (level_add.Count > 0)
            {
                m_LevelUpRate = float.Parse(level_add[0]);
            }
        }

        public float GetPBDamageRate()
        {
            // Level 1 gives just the base rate. For example, base 0.1 with step 0.05 at Level 3
            // gives 0.1 + 0.05*2 = 0.2.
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
                // Slot {0} gets the total as a percent, so 0.2 becomes 20. Slot {1} gets the
                // per-level step with the CHANGE_STR prefix, and the other branch leaves {1}
                // empty.
                format_str = string.Format(format_str
                    , GetPBDamageRate() * 100.0f
                    , TalentAttribute.CHANGE_STR + (m_LevelUpRate * 100.0f));
            }
            else
            {
                format_str = string.Format(format_str
                        , GetPBDamageRate() * 100.0f, "");
            }

            return format_str;
        }
    }
}
