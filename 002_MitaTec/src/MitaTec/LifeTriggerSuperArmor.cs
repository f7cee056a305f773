/*
 * Grants a super-armor shield when health drops to a threshold fraction of its maximum. UpdateHp
 * gets each health change and returns true when the fraction is at or below TriggerLifePercent,
 * the talent is armed through m_IsChecked, and the cooldown has passed. It then disarms the
 * talent, records LastUseTime and opens a 1000 ms window in which IsAttriImpact is true until
 * SetImpactDamageSeted. Health must climb back above the threshold to re-arm it, so staying low
 * never retriggers. UpdateToLevel folds the level steps into the public fields.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    //生命值低于阈值之后触发护盾
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class LifeTriggerSuperArmor : TalentAttribute
    {
        public float TriggerLifePercent;                      //触发阈值
        public float ArmorLifePercent;                        //护盾血量
        //不允许被破掉，大于5最高韧性都破不掉
        public int SuperArmorImpact;                          //护盾抵抗的Impact
        public long TriggerCD;                                //触发Talent的时间限定
        public float LevelAddTriggerLifePercent;              //等级增加的触发阈值
        public float LevelAddArmorLifePercent;                //等级增加的护盾血量
        public long LevelAddTriggerCD;                        //等级增加的触发Talent的时间限定
        private bool m_IsChecked = true;             //血量检测
        private long LastUseTime = 0;              //最后一次使用的时间
        //do this sign，if use base attri to block damage at time of use talent.
        private bool m_IsImpactDamageSeted = false;

        public override AttributeId GetId()
        {
            return AttributeId.kLifeTriggerSuperArmor;
        }

        /// <summary>
        /// 初始化各参数
        /// </summary>
        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // This runs before TriggerCD is parsed, so the starting offset uses the cooldown held
            // before this call, which is 0 on a fresh object.
            LastUseTime = -TriggerCD;
            m_IsChecked = true;

            // All four base values must be present, and all three level steps, or that group keeps
            // its earlier values.
            if (attri_list.Count >= 4)
            {
                TriggerLifePercent = float.Parse(attri_list[0]);
                ArmorLifePercent = float.Parse(attri_list[1]);
                SuperArmorImpact = int.Parse(attri_list[2]);
                TriggerCD = long.Parse(attri_list[3]);
            }
            if (level_add.Count >= 3)
            {
                LevelAddTriggerLifePercent = float.Parse(level_add[0]);
                LevelAddArmorLifePercent = float.Parse(level_add[1]);
                LevelAddTriggerCD = long.Parse(level_add[2]);
            }
        }

        /// <summary>
        /// 按照等级更新参数
        /// </summary>
        public override void UpdateToLevel(int level)
        {
            // The old level's bonus is undone before the new one is applied. For example,
            // threshold 0.3 with step 0.05 holds 0.4 at level 3, and moving to level 1 subtracts
            // 0.1 and adds 0, giving 0.3.
            TriggerLifePercent -= (m_Level - 1) * LevelAddTriggerLifePercent;
            ArmorLifePercent -= (m_Level - 1) * LevelAddArmorLifePercent;
            TriggerCD -= (m_Level - 1) * LevelAddTriggerCD;

            m_Level = level;

            TriggerLifePercent += (m_Level - 1) * LevelAddTriggerLifePercent;
            ArmorLifePercent += (m_Level - 1) * LevelAddArmorLifePercent;
            TriggerCD += (m_Level - 1) * LevelAddTriggerCD;
        }

        /// <summary>
        /// 血量变化
        /// </summary>
        /// <param name="hp"></param>
        /// <param name="hpmax"></param>
        public bool UpdateHp(Int32 hp, Int32 hpmax)
        {
            if (!IsActive)
            {
                return false;
            }

            // This is float division, so an hpmax of 0 gives infinity or NaN instead of throwing.
            float percent = hp / (hpmax * 1.0f);
            // Re-arming is checked before the cooldown, so health that recovers above the
            // threshold re-arms the talent even during the cooldown.
            if(m_IsChecked==false&&percent>TriggerLifePercent)
            {
                m_IsChecked = true;
            }

            // 还在冷却中
            if (TimeUtility.GetLocalMilliseconds() < LastUseTime + TriggerCD)
            {
                return false;
            }

            // For example, threshold 0.3 with hp 250 of 1000 gives 0.25, which triggers. Later
            // readings such as 0.2 do not trigger until health has passed 0.3 again.
            if (percent <= TriggerLifePercent&&m_IsChecked==true)
            {
                m_IsChecked = false;
                LastUseTime = TimeUtility.GetLocalMilliseconds();
                m_IsImpactDamageSeted = false;
                return true;
            }
            return false;
        }

        //判断Impact是否满足攻击条件
        public bool IsAttriImpact(int impactid)
        {
            // This uses the same inclusive 1000 ms window after LastUseTime, closed early by
            // SetImpactDamageSeted.
            if (m_IsImpactDamageSeted == false && TimeUtility.GetLocalMilliseconds() >= LastUseTime && TimeUtility.GetLocalMilliseconds() <= LastUseTime + 1000)
            {
                return true;
            }

            return false;
        }

        public void SetImpactDamageSeted()
        {
            m_IsImpactDamageSeted = true;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // There are six slots in value-and-step pairs: the threshold and shield life as
                // percents, then the cooldown divided by 1000. The other branch leaves the step
                // slots empty.
                format_str = string.Format(format_str
                    , TriggerLifePercent * 100f
                    , TalentAttribute.CHANGE_STR + (LevelAddTriggerLifePercent * 100f)
                    , ArmorLifePercent * 100f
                    , TalentAttribute.CHANGE_STR + (LevelAddArmorLifePercent * 100f)
                    , TriggerCD/1000.0f
                    , TalentAttribute.CHANGE_STR + (LevelAddTriggerCD/1000.0f));
            }
            else
            {
                format_str = string.Format(format_str
                    , TriggerLifePercent * 100f
                    , ""
                    , ArmorLifePercent * 100f
                    , ""
                    , TriggerCD/1000.0f
                    ,"");
            }

            return format_str;
        }
    }
}
