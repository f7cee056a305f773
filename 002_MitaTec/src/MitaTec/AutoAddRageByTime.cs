/*
 * Gives rage over time. Unlike its siblings, the level-scaled amount is worked out once in
 * UpdateToLevel and cached as an integer. GetAddRage and FormatDescribe read only that cache, so
 * they return 0 until UpdateToLevel has run after Init.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //每秒增加X点怒气
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AutoAddRageByTime : TalentAttribute
    {
        private float m_RageSpeed;              //每秒增加的怒气
        private float m_LevelUpRageSpeed;          //等级加成
        private int m_AddRage = 0;              //增加怒气

        public override AttributeId GetId()
        {
            return AttributeId.kAutoAddRageByTime;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count > 0)
            {
                m_RageSpeed = float.Parse(attri_list[0]);
            }

            if (level_add.Count > 0)
            {
                m_LevelUpRageSpeed = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            m_Level = level;
            // The int cast truncates toward zero. For example, speed 1.5 with step 0.4 at level 3
            // gives 2.3, which is stored as 2.
            m_AddRage = (int)(m_RageSpeed + m_LevelUpRageSpeed * (m_Level-1));
        }

        public int GetAddRage()
        {
            return m_AddRage;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str
                    , m_AddRage
                    , TalentAttribute.CHANGE_STR + m_LevelUpRageSpeed);
            }
            else
            {
                format_str = string.Format(format_str
                        , m_AddRage, "");
            }

            return format_str;
        }
    }
}
