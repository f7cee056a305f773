/*
 * Stores how much the push-back skill countdown is shortened, as whole numbers from config that
 * grow by a fixed step per level. The description divides the values by 1000 when it shows them.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //推开技能倒计时缩短
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AddPushBackTime : TalentAttribute
    {
        private long m_PushBackTime = 0;                  //技能倒计时缩短
        private long m_LevelUpPushBackTime = 0;           //等级加成

        public override AttributeId GetId()
        {
            return AttributeId.kAddPushBackTime;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count > 0)
            {
                m_PushBackTime = long.Parse(attri_list[0]);
            }

            if (level_add.Count > 0)
            {
                m_LevelUpPushBackTime = long.Parse(level_add[0]);
            }
        }

        public long GetPushBackTime()
        {
            // (Level - 1) is widened to long before the multiply. For example, base 2000 with step
            // 500 at Level 3 gives 3000, which is displayed as 3.
            return m_PushBackTime + m_LevelUpPushBackTime * (Level - 1);
        }

        public override void UpdateToLevel(int level)
        {
            m_Level = level;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // The division by 1000.0f is floating-point, so 1500 shows as 1.5 rather than
                // being cut down to 1.
                format_str = string.Format(format_str
                    , GetPushBackTime() / 1000.0f
                    , TalentAttribute.CHANGE_STR + (m_LevelUpPushBackTime / 1000.0f));
            }
            else
            {
                format_str = string.Format(format_str
                        , GetPushBackTime()/1000.0f , "");
            }

            return format_str;
        }
    }
}
