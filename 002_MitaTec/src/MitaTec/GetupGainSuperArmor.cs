/*
 * Grants a super-armor shield when the character stands up, with a cooldown between triggers.
 * UpdateState is fed the character state and returns true on the call where the GetUp flag turns
 * on, if the cooldown has passed, and it records that time in LastUseTime. For the next 1000 ms
 * IsAttriImpact reports true, until SetImpactDamageSeted closes that window. UpdateToLevel keeps
 * ArmorLife and TriggerCD adjusted for the current level.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //起立之后触发护盾
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class GetupGainSuperArmor : TalentAttribute
    {
        public int ArmorLife;                                 //护盾血量
        public long TriggerCD;                                //触发Talent的时间限定
        public int SuperArmorImpact;                          //护盾抵抗的Impact
        public int LevelAddArmorLife;                         //等级增加的护盾血量
        public long LevelAddTriggerCD;                        //等级增加的触发Talent的时间限定
        private bool m_IsGetup = false;             //是否起立
        private long LastUseTime = 0;              //最后一次使用的时间
        //do this sign，if use base attri to block damage at time of use talent.
        private bool m_IsImpactDamageSeted = false;

        public override AttributeId GetId()
        {
            return AttributeId.kGetupGainSuperArmor;
        }

        public override void Reset()
        {
            m_IsGetup = false;
            // Dating the last use one full cooldown back lets the next getup trigger right away.
            LastUseTime = -TriggerCD;
            m_IsImpactDamageSeted = false;
        }
    
        /// <summary>
        /// 初始化各参数
        /// </summary>
        public override void Init(List<string> attri_list,List<string> level_add)
        {
            m_IsGetup = false;
            // This runs before TriggerCD is parsed, so it uses the cooldown held before this call,
            // which is 0 on a fresh object.
            LastUseTime = -TriggerCD;
            // The base values are read only when all three entries are present, and the steps only
            // when both are. Otherwise the fields keep their earlier values.
            if (attri_list.Count >= 3)
            {
                ArmorLife = int.Parse(attri_list[0]);
                TriggerCD = long.Parse(attri_list[1]);
                SuperArmorImpact = int.Parse(attri_list[2]);
            }

            if (level_add.Count >= 2)
            {
                LevelAddArmorLife = int.Parse(level_add[0]);
                LevelAddTriggerCD = long.Parse(level_add[1]);
            }
        }
        
        /// <summary>
        /// 按照等级更新参数
        /// </summary>
        public override void UpdateToLevel(int level)
        {
            // The fields hold the old level's values, so the old bonus comes off before the new
            // one goes on. For example, life 100 with step 20 holds 140 at level 3, and moving to
            // level 2 subtracts 40 and adds 20, giving 120.
            ArmorLife -= (m_Level - 1) * LevelAddArmorLife;
            TriggerCD -= (m_Level - 1) * LevelAddTriggerCD;

            m_Level = level;

            ArmorLife += (m_Level - 1) * LevelAddArmorLife;
            TriggerCD += (m_Level - 1) * LevelAddTriggerCD;
        }

       /// <summary>
        /// 起立状态改变
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool UpdateState(GfxCharacterState_Type state)
        {
            // While inactive, m_IsGetup is not refreshed, so it keeps the state last seen while
            // active.
            if(!IsActive)
            {
                return false;
            }
            bool isGetup = m_IsGetup;
            m_IsGetup = ((state & GfxCharacterState_Type.GetUp) != 0);

            // Only the change into GetUp counts, so staying in GetUp over several calls triggers
            // at most once.
            if (!isGetup && m_IsGetup)
            {
                // 不在冷却中
                if (LastUseTime + TriggerCD < TimeUtility.GetLocalMilliseconds())
                {
                    LastUseTime = TimeUtility.GetLocalMilliseconds();
                    m_IsImpactDamageSeted = false;
                    return true;
                }
            }
            return false;
        }

        //判断Impact是否满足攻击条件
        public bool IsAttriImpact(int impactid)
        {
            // The window covers LastUseTime through LastUseTime + 1000 inclusive, and it closes
            // early once SetImpactDamageSeted is called.
            if (m_IsImpactDamageSeted==false&&TimeUtility.GetLocalMilliseconds() >= LastUseTime && TimeUtility.GetLocalMilliseconds() <= LastUseTime+1000)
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
                // There are four slots: {0} is shield life, {1} its step, {2} the cooldown divided
                // by 1000, and {3} that step. The other branch leaves {1} and {3} empty.
                format_str = string.Format(format_str
                    , ArmorLife
                    , TalentAttribute.CHANGE_STR + LevelAddArmorLife
                    , TriggerCD/1000.0f
                    , TalentAttribute.CHANGE_STR + (LevelAddTriggerCD/1000.0f));
            }
            else
            {
                format_str = string.Format(format_str
                    , ArmorLife
                    , ""
                    , TriggerCD/1000.0f
                    ,"");
            }

            return format_str;
        }
    }
}
