/*
 * Lengthens the super-armor shield triggered by the rage skill, using integer config values that
 * grow by a fixed step per level. FormatDescribe divides them by 1000.0f for display.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //怒气技触发霸体护盾的时间延长
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AddRageSuperArmorTime : TalentAttribute
    {
        private int m_AddRageSuperArmorTime = 0;              //增加霸体护盾时间
        private int m_LevelUpRageSuperArmorTime = 0;          //等级加成

        public override AttributeId GetId()
        {
            return AttributeId.kAddRageSuperArmorTime;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count > 0)
            {
                // int.Parse rejects decimal text, so these config entries must be whole numbers.
                m_AddRageSuperArmorTime = int.Parse(attri_list[0]);
            }

            if (level_add.Count > 0)
            {
                m_LevelUpRageSuperArmorTime = int.Parse(level_add[0]);
            }
        }

        public int GetAddRageSuperArmorTime()
        {
            // For example, base 1000 with step 250 at Level 3 gives 1000 + 250*2 = 1500, which is
            // shown as 1.5. At Level 1 only the base counts.
            return m_AddRageSuperArmorTime + m_LevelUpRageSuperArmorTime * (Level - 1);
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
                    , GetAddRageSuperArmorTime() / 1000.0f
                    , TalentAttribute.CHANGE_STR + (m_LevelUpRageSuperArmorTime / 1000.0f));
            }
            else
            {
                format_str = string.Format(format_str
                        , GetAddRageSuperArmorTime() / 1000.0f, "");
            }

            return format_str;
        }
    }
}
