/*
 * Defines talent attributes that each read numeric settings from two string lists, one of base
 * values and one of per-level steps. Each one rescales those settings when the talent level
 * changes and fills a display template with them. Init parses the lists, UpdateToLevel moves the
 * stored values from the old m_Level to the new one, and FormatDescribe formats the current
 * values, so Init has to run before the first UpdateToLevel for the steps to be in place. Several
 * classes also keep runtime state that game code reads per frame or per event: millisecond
 * cooldown deadlines taken from TimeUtility, random rolls against a trigger rate, a list of recent
 * kill times, or edits to an ImpactInfo's string parameter list. Times are milliseconds, and rates
 * are fractions that the formatting shows as seconds and percentages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MitaTec;

namespace MitaTec
{
    /// <summary>
    /// 当生命值低于指定百分比后立即恢复指定百分比的生命值，CD时间内仅触发一次，永久
    /// xml文件中Attribute中的参数分别如下：
    /// 恢复生命值百分比
    /// CD
    /// 
    /// xml文件中LevelAdd中的参数分别如下：
    /// 恢复生命值百分比
    /// CD
    /// </summary>
    public class RecoverPercentHp : TalentAttribute
    {
        /// <summary>
        /// Fraction of health to restore; FormatDescribe shows it times 100, so 0.15 displays as
        /// 15.
        /// </summary>
        public float RecoverPercent;
        public float LevelAddPercent;
        /// <summary>
        /// Cooldown length in milliseconds, added to the current time by BeginCd.
        /// </summary>
        public int Cd;
        public int LevelAddCd;
        /// <summary>
        /// Absolute time in milliseconds at which the cooldown ends; it stays 0 until BeginCd runs.
        /// </summary>
        private long m_Ticks;

        public override AttributeId GetId()
        {
            return AttributeId.kRecoverPercentHp;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Each list is applied only when it has at least two entries; a shorter list leaves
            // the matching fields at their previous values (0 for a new object), and a malformed
            // entry makes Parse throw.
            if (attri_list.Count >= 2)
            {
                RecoverPercent = float.Parse(attri_list[0]);
                Cd = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 2)
            {
                LevelAddPercent = float.Parse(level_add[0]);
                LevelAddCd = int.Parse(level_add[1]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Removes the old level's bonus before applying the new one, so the fields hold base
            // plus (level - 1) steps as long as m_Level matched them before the call. With
            // RecoverPercent base 0.1 and LevelAddPercent 0.05, going from m_Level 1 to level 3
            // subtracts 0 and adds 0.1, giving 0.2; then going to level 2 subtracts 0.1 and adds
            // 0.05, giving 0.15.
            RecoverPercent -= (m_Level - 1) * LevelAddPercent;
            Cd -= (m_Level - 1) * LevelAddCd;

            m_Level = level;

            RecoverPercent += (m_Level - 1) * LevelAddPercent;
            Cd += (m_Level - 1) * LevelAddCd;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Slot 0 is the percent, slot 1 the '+step' text shown only on the level-up
                // preview, and slot 2 the cooldown in seconds, e.g. Cd 1500 becomes 1.5.
                format_str = string.Format(format_str, RecoverPercent*100, "+" + LevelAddPercent*100, Cd / 1000.0f);
            }
            else
            {
                format_str = string.Format(format_str, (RecoverPercent) * 100, "", Cd / 1000.0f);
            }
            return format_str;
        }

        public void BeginCd()
        {
            // A deadline is stored rather than a start time, so IsInCd needs only one comparison
            // with the clock.
            m_Ticks = TimeUtility.GetLocalMilliseconds() + Cd;
        }

        public bool IsInCd()
        {
            // The comparison is strict: at the exact deadline millisecond the cooldown still
            // counts as running.
            if (TimeUtility.GetLocalMilliseconds() > m_Ticks)
            {
                return false;
            }
            return true;
        }
    }


    /// <summary>
    /// 解除控制类技能扩展（如赫尔墨斯之翼）
    /// 被控制后不能移动攻击技能Cd时间后，盾击能力增加ControlTime的免疫时间。
    /// xml文件中Attribute中的参数分别如下：
    /// ControlTime : 控制时间（毫秒）
    /// ShildImpactId : 解控制效果impactid（此处是盾击任务使用的盾技能）
    /// Cd : 触发冷却类
    /// xml文件中LevelAdd中的参数分别如下：
    /// ControlTime : 控制时间（毫秒）
    /// Cd : 触发冷却类
    /// </summary>
    public class RelieveControl : TalentAttribute
    {
        /// <summary>
        /// Milliseconds the character must stay controlled without a break before
        /// CheckControlTriggered returns true.
        /// </summary>
        public int ControlTime;
        public int LevelAddContolTime;
        /// <summary>
        /// Read from the second Attribute entry and never changed by level.
        /// </summary>
        public int ShildImpactId;
        public int Cd;
        public int LevelAddCd;

        /// <summary>
        /// m_Controled and m_ControledTick describe the current control streak: whether one is
        /// running and when it began.
        /// </summary>
        private bool m_Controled;
        private long m_ControledTick;
        //下一次能够触发解除控制的时间
        private long m_NextRelieveTrickingTime;

        public override AttributeId GetId()
        {
            return AttributeId.kRelieveControl;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Attribute needs three entries; from LevelAdd only the first and third entries are
            // read (control time step and cooldown step), and the middle one is skipped.
            if (attri_list.Count >= 3)
            {
                ControlTime = int.Parse(attri_list[0]);
                ShildImpactId = int.Parse(attri_list[1]);
                Cd = int.Parse(attri_list[2]);
            }

            if (level_add.Count >= 3)
            {
                LevelAddContolTime = int.Parse(level_add[0]);
                LevelAddCd = int.Parse(level_add[2]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Same remove-then-apply leveling as the other classes: ControlTime 3000 with step
            // -500 becomes 2000 at level 3, and 2500 after going back to level 2.
            ControlTime -= (m_Level - 1)*LevelAddContolTime;
            Cd -= (m_Level - 1)*LevelAddCd;

            m_Level = level;

            ControlTime += (m_Level - 1) * LevelAddContolTime;
            Cd += (m_Level - 1) * LevelAddCd;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // The level-up text fills slot 2 with the cooldown step in seconds; the normal
                // text leaves that slot empty.
                format_str = string.Format(format_str, ControlTime / 1000.0, Cd / 1000.0, LevelAddCd / 1000.0);
            }
            else
            {

                format_str = string.Format(format_str, ControlTime / 1000.0, Cd / 1000.0, "");
            }
            return format_str;
        }

        /// <summary>
        /// 角色每帧调用，检测是否解除控制触发
        /// </summary>
        public bool CheckControlTriggered(bool is_controled)
        {
            //正在冷却，重置
            if (TimeUtility.GetLocalMilliseconds() < m_NextRelieveTrickingTime)
            {
                // While the cooldown runs, the streak is wiped on every call, so control time
                // spent during the cooldown never counts toward the next trigger.
                m_Controled = false;
                m_ControledTick = 0;
                return false;
            }
            // Trace with ControlTime 2000 and Cd 5000, called every frame: the first controlled
            // frame at t=100 records the start; at t=2100, still controlled, 2100 >= 2100, so the
            // method returns true and blocks triggers until 7100; every frame before then returns
            // false.
            if (is_controled)
            {
                if (m_Controled)
                {
                    if (TimeUtility.GetLocalMilliseconds() >= m_ControledTick + ControlTime)
                    {
                        // The cooldown starts at the moment of triggering, not when the control
                        // ends.
                        m_NextRelieveTrickingTime = TimeUtility.GetLocalMilliseconds() + Cd;
                        m_Controled = false;
                        return true;
                    }
                }
                else
                {
                    m_Controled = true;
                    m_ControledTick = TimeUtility.GetLocalMilliseconds();
                }

            }
            else
            {
                // A single uncontrolled frame ends the streak, so ControlTime has to pass in one
                // continuous stretch of control.
                m_Controled = false;
            }
            return false;
        }

    }


    /// <summary>
    /// 技能概率刷新Cd（马拉梅拉斯靴扩展）
    /// 释放技能时有一定概率刷新自己的技能CD，
    /// xml文件中Attribute中的参数分别如下：
    /// Chance : 概率
    /// Cd : 触发冷却类
    /// xml文件中LevelAdd中的参数分别如下：
    /// Chance : 概率
    /// Cd : 触发冷却类
    /// </summary>
    public class SkillChanceResetCd : TalentAttribute
    {
        /// <summary>
        /// Probability in the 0 to 1 range, compared with Random.NextDouble; a value of 1 or more
        /// always succeeds.
        /// </summary>
        public float Chance;
        public float LevelAddChance;
        public int Cd;
        public int LevelAddCd;

        /// <summary>
        /// Cooldown deadline in milliseconds; Init resets it to 0.
        /// </summary>
        private long m_Ticks;
        private Random m_Random;

        public override AttributeId GetId()
        {
            return AttributeId.kSkillChanceResetCd;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                Chance = float.Parse(attri_list[0]);
                Cd = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 2)
            {
                LevelAddChance = float.Parse(level_add[0]);
                LevelAddCd = int.Parse(level_add[1]);
            }
            m_Ticks = 0;

            // The generator is created only here, so Init must run before ChanceRefreshSkill.
            m_Random = new Random();
        }

        public override void UpdateToLevel(int level)
        {
            Chance -= (m_Level - 1) * LevelAddChance;
            Cd -= (m_Level - 1) * LevelAddCd;

            m_Level = level;

            Chance += (m_Level - 1) * LevelAddChance;
            Cd += (m_Level - 1) * LevelAddCd;
        }

        /// <summary>
        /// 格式化字符串显示详情
        /// </summary>
        /// <param name="isLevelUp">是否格式化lvup的显示</param>
        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Chance is shown as a percent, e.g. 0.3 as 30, and the cooldown in seconds.
                format_str = string.Format(format_str, Chance * 100, "+" + LevelAddChance * 100, Cd / 1000.0f);
            }
            else
            {
                format_str = string.Format(format_str, (Chance)*100, "", Cd / 1000.0f);
            }
            return format_str;
        }

        /// <summary>
        /// 概率刷新技能Cd
        /// </summary>
        /// <returns>成功true/失败false</returns>
        public bool ChanceRefreshSkill(CharacterInfo entity, int skillid)
        {
            // Order matters here. The cooldown is checked first, so no roll happens while it runs.
            // BeginCd runs only after a skill was actually refreshed, so a failed roll, a null
            // entity or an unknown skill id leaves the cooldown untouched, and the next cast can
            // roll again.
            if (IsCding())
            {
                return false;
            }

            if (ChanceRefresh() && null != entity)
            {
                SkillInfo ss = entity.GetSkillStateInfo().GetSkillInfoById(skillid);
                if (null != ss)
                {
                    ss.Refresh();
                    BeginCd();
                    return true;
                }
            }

            return false;
        }

        private bool ChanceRefresh()
        {
            // NextDouble is in [0, 1), so Chance 0.3 succeeds about 30% of the time; with <= a
            // draw of exactly 0.0 succeeds even when Chance is 0.
            double chance = m_Random.NextDouble();
            if (chance <= Chance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 触发之后记录当前时间
        /// </summary>
        private void BeginCd()
        {
            m_Ticks = TimeUtility.GetLocalMilliseconds() + Cd;
        }

        /// <summary>
        /// 是否正在冷却中
        /// </summary>
        private bool IsCding()
        {
            // The comparison is inclusive: the deadline millisecond itself still counts as cooling
            // down.
            if (TimeUtility.GetLocalMilliseconds() <= m_Ticks)
            {
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// 疾风迅雷弓扩展，当角色无法行动状态下加速，被减速阻塞的属性能恢复一定的量
    /// xml文件中Attribute中的参数分别如下：
    /// 加速的数值（建议0.X之类的百分比好了，这样就可以固定几个SkillInfo.m_SpeedTable就行了）
    /// xml文件中LevelAdd中的参数分别如下：
    /// 加速的数值（建议0.X之类的百分比好了，这样就可以固定几个SkillInfo.m_SpeedTable就行了）
    /// </summary>
    public class AddSpeedWithSuperArmor : TalentAttribute
    {
        /// <summary>
        /// AppendSpeed is the current level's value and LevelAddSpeed its per-level step; each
        /// comes from the first entry of its list.
        /// </summary>
        public float AppendSpeed, LevelAddSpeed;
        /// <summary>
        /// Cleared by Init and Reset; nothing in this class sets it to true.
        /// </summary>
        public bool IsTrigged;

        public override AttributeId GetId()
        {
            return AttributeId.kAddSpeedWithSuperArmor;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 1)
            {
                AppendSpeed = float.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddSpeed = float.Parse(level_add[0]);
            }
            IsTrigged = false;
        }

        public override void UpdateToLevel(int level)
        {
            AppendSpeed -= (m_Level - 1) * LevelAddSpeed;
            m_Level = level;
            AppendSpeed += (m_Level - 1) * LevelAddSpeed;
        }

        public override void Reset()
        {
            // Reset only clears the trigger flag; the leveled speed is kept.
            IsTrigged = false;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Values are shown as stored, without the times-100 scaling used by the percentage
                // attributes.
                format_str = string.Format(format_str, AppendSpeed, "+" + LevelAddSpeed);
            }
            else
            {
                format_str = string.Format(format_str, AppendSpeed, "");
            }
            return format_str;
        }
    }


    /// <summary>
    /// 疾风迅雷弓扩展，增加有超级霸体状态的持续时长
    /// xml文件中Attribute中的参数分别如下：
    /// 超级霸体状态持续时长百分比
    /// xml文件中LevelAdd中的参数分别如下：
    /// 超级霸体状态持续时长百分比
    /// </summary>
    public class AddSuperArmorLifeRate : TalentAttribute
    {
        /// <summary>
        /// Duration bonus as a fraction; FormatDescribe shows 0.2 as 20.
        /// </summary>
        public float AppendRate, LevelAddRate;

        public override AttributeId GetId()
        {
            return AttributeId.kAddSuperArmorLifeRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 1)
            {
                AppendRate = float.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Same remove-then-apply leveling: a rate of 0.2 with step 0.1 gives 0.4 at level 3.
            AppendRate -= (m_Level - 1) * LevelAddRate;
            m_Level = level;
            AppendRate += (m_Level - 1) * LevelAddRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str, AppendRate*100, "+" + LevelAddRate*100);
            }
            else
            {
                format_str = string.Format(format_str, AppendRate * 100, "");
            }
            return format_str;
        }
    }


    /// <summary>
    /// 穿透箭、攻速弓扩展，增加暴击伤害
    /// </summary>
    public class AddAttackDamage : TalentAttribute
    {
        /// <summary>
        /// Integer values; Damage at level n is base + (n - 1) * LevelAddDamage, so 50 and 10 give
        /// 70 at level 3.
        /// </summary>
        public int Damage, LevelAddDamage;

        public override AttributeId GetId()
        {
            return AttributeId.kAddAttackDamage;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 1)
            {
                Damage = int.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddDamage = int.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            Damage -= (m_Level - 1) * LevelAddDamage;
            m_Level = level;
            Damage += (m_Level - 1) * LevelAddDamage;
        }


        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Shown unscaled, with the '+' step filled in only on the level-up text.
                format_str = string.Format(format_str,Damage,"+"+LevelAddDamage);
            }
            else
            {
                format_str = string.Format(format_str, Damage, "");
            }
            return format_str;
        }
    }


    /// <summary>
    /// 穿透箭扩展，增加一定概率造成额外伤害（随机结算，需求文档上写是100%概率，应该是指基础伤害产生的概率）
    /// xml文件中Attribute中的参数分别如下：
    /// 伤害百分比
    /// 触发概率
    /// xml文件中LevelAdd中的参数分别如下：
    /// 伤害百分比
    /// 触发概率
    /// </summary>
    public class AddAttackDamageRate : TalentAttribute
    {
        /// <summary>
        /// DamageRate and TriggerRate are fractions, each leveled by its own step.
        /// </summary>
        public float DamageRate,TriggerRate,LevelAddDamageRate,LevelAddTriggerRate;
        /// <summary>
        /// Created in the constructor, so IsTrigger can roll even before Init has run.
        /// </summary>
        private System.Random m_Random;

        public override AttributeId GetId()
        {
            return AttributeId.kAddAttackDamageRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                DamageRate = float.Parse(attri_list[0]);
                TriggerRate = float.Parse(attri_list[1]);
            }
            if (level_add.Count >= 2)
            {
                LevelAddDamageRate = float.Parse(level_add[0]);
                LevelAddTriggerRate = float.Parse(level_add[1]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            DamageRate -= (m_Level - 1) * LevelAddDamageRate;
            TriggerRate -= (m_Level - 1) * LevelAddTriggerRate;
            m_Level = level;
            DamageRate += (m_Level - 1) * LevelAddDamageRate;
            TriggerRate += (m_Level - 1) * LevelAddTriggerRate;
        }

        /// <summary>
        /// 触发随机几率
        /// </summary>
        public bool IsTrigger()
        {
            // 被动阻塞
            if (!IsActive)
            {
                // An inactive talent never triggers, whatever TriggerRate holds.
                return false;
            }

            // A draw in [0, 1) compared with TriggerRate: 0.25 succeeds about a quarter of the
            // time.
            float lv =(float) m_Random.NextDouble();
            if (lv <= TriggerRate)
            {
                return true;
            }
            return false;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Four slots: damage percent, its step, the trigger rate as stored, and the
                // trigger step times 100; the normal text blanks both step slots.
                format_str = string.Format(format_str, DamageRate*100, "+" + LevelAddDamageRate*100, TriggerRate, "+" + LevelAddTriggerRate*100);
            }
            else
            {
                format_str = string.Format(format_str, DamageRate * 100, "", TriggerRate, "");
            }
            return format_str;
        }

        public AddAttackDamageRate()
        {
            m_Random = new System.Random();
        }
    }


    /// <summary>
    /// 灭法者扩展，切换能量条
    /// xml文件中Attribute中的参数分别如下：
    /// 切换量（负数为减少，正数为增加）
    /// 概率
    /// xml文件中LevelAdd中的参数分别如下：
    ///  切换量（负数为减少，正数为增加）
    /// 概率
    /// </summary>
    public class AttackBurnEnergy : TalentAttribute
    {
        /// <summary>
        /// BurnEnergy is signed; FormatDescribe shows absolute values, and GetBurnEnegy limits the
        /// amount to the target's energy.
        /// </summary>
        public int BurnEnergy,LevelAddBurnEnergy;
        public float TriggerRate,LevelAddTriggerRate;
        /// <summary>
        /// Created in the constructor, so IsTrigger does not depend on Init.
        /// </summary>
        private Random m_Random;

        public override AttributeId GetId()
        {
            return AttributeId.kAttackBurnEnergy;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                BurnEnergy = int.Parse(attri_list[0]);
                TriggerRate = float.Parse(attri_list[1]);
            }
            if (level_add.Count >= 2)
            {
                LevelAddBurnEnergy = int.Parse(level_add[0]);
                LevelAddTriggerRate = float.Parse(level_add[1]);
            } 
        }

        public override void UpdateToLevel(int level)
        {
            BurnEnergy -= (m_Level - 1) * LevelAddBurnEnergy;
            TriggerRate -= (m_Level - 1) * LevelAddTriggerRate;
            m_Level = level;
            BurnEnergy += (m_Level - 1) * LevelAddBurnEnergy;
            TriggerRate += (m_Level - 1) * LevelAddTriggerRate;
        }

        /// <summary>
        /// 触发随机几率
        /// </summary>
        public bool IsTrigger()
        {
            // 被动阻塞
            if (!IsActive)
            {
                return false;
            }

            float lv = (float)m_Random.NextDouble();
            if (lv <= TriggerRate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取扣减的能量值，如果对方能量小于扣除传入的绝对值，那么返回-当前能量值
        /// </summary>
        public int GetBurnEnegy(CharacterInfo target)
        {
            if (null == target)
            {
                return 0;
            }

            // Caps the drain at what the target holds: with BurnEnergy -30, a target with 20
            // energy gives -20 and one with 50 gives -30. A null target gives 0.
            if (target.Energy < Math.Abs(BurnEnergy))
            {
                return -target.Energy;
            }
            return BurnEnergy;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Absolute values are used so a negative drain reads as a positive number in the
                // text.
                format_str = string.Format(format_str,Math.Abs(BurnEnergy),"+"+Math.Abs(LevelAddBurnEnergy),TriggerRate*100, "+"+LevelAddTriggerRate*100);
            }
            else
            {
                format_str = string.Format(format_str, Math.Abs(BurnEnergy), "", TriggerRate * 100,"");
            }
            return format_str;
        }

        public AttackBurnEnergy()
        {
            m_Random = new Random();
        }
    }


    /// <summary>
    /// 爆裂寒冰箭扩展，命中后有一定几率无视目标护甲（不直接处理，而是通过改变impactid的效果实现
    /// xml文件中Attribute中的参数分别如下：
    /// 几率
    /// 无视的护甲值
    /// 持续时长
    /// impactid
    /// 
    /// xml文件中LevelAdd中的参数分别如下：
    /// 几率
    /// 无视的护甲值
    /// 持续时长
    /// </summary>
    public class AttackIgoreArmor : TalentAttribute
    {
        /// <summary>
        /// TriggerRate, IgnoreArmor and RemainTime are leveled; ImpactId stays fixed from the
        /// fourth Attribute entry.
        /// </summary>
        public float TriggerRate;
        public int IgnoreArmor;
        /// <summary>
        /// Duration in milliseconds, shown in seconds by FormatDescribe.
        /// </summary>
        public long RemainTime;
        public int ImpactId;


        public float LevelAddTriggerRate;
        public int LevelAddIgnoreArmor;
        public long LevelAddRemainTime;

        private System.Random m_Random;

        public override AttributeId GetId()
        {
            return AttributeId.kAttackIgoreArmor;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Attribute needs four entries and LevelAdd three, since the impact id has no
            // per-level step.
            if (attri_list.Count >= 4)
            {
                TriggerRate = float.Parse(attri_list[0]);
                IgnoreArmor = int.Parse(attri_list[1]);
                RemainTime = long.Parse(attri_list[2]);
                ImpactId = int.Parse(attri_list[3]);
            }
            if (level_add.Count >= 3)
            {
                LevelAddTriggerRate = float.Parse(level_add[0]);
                LevelAddIgnoreArmor = int.Parse(level_add[1]);
                LevelAddRemainTime = long.Parse(level_add[2]);
            } 
        }

        public override void UpdateToLevel(int level)
        {
            // All three leveled values move together; RemainTime 3000 with step 500 is 4000 at
            // level 3.
            TriggerRate -= (m_Level - 1) * LevelAddTriggerRate;
            IgnoreArmor -= (m_Level - 1) * LevelAddIgnoreArmor;
            RemainTime -= (m_Level - 1) * LevelAddRemainTime;
            m_Level = level;
            TriggerRate += (m_Level - 1) * LevelAddTriggerRate;
            IgnoreArmor += (m_Level - 1) * LevelAddIgnoreArmor;
            RemainTime += (m_Level - 1) * LevelAddRemainTime;
        }

        /// <summary>
        /// 触发随机几率
        /// </summary>
        public bool IsTrigger()
        {
            // 被动阻塞
            if (!IsActive)
            {
                return false;
            }

            float lv = (float)m_Random.NextDouble();
            if (lv <= TriggerRate)
            {
                return true;
            }
            return false;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Six slots, in pairs of value and '+step': rate percent, ignored armor, and
                // duration in seconds; the normal text blanks the step slots.
                format_str = string.Format(format_str, TriggerRate*100, "+" + LevelAddTriggerRate*100, Math.Abs(IgnoreArmor), "+" + Math.Abs(LevelAddIgnoreArmor), RemainTime/1000.0f, "+" + LevelAddRemainTime/1000.0f);
            }
            else
            {
                format_str = string.Format(format_str, TriggerRate * 100, "", Math.Abs(IgnoreArmor), "", RemainTime / 1000.0f, "");
            }
            return format_str;
        }

        public AttackIgoreArmor()
        {
            m_Random = new System.Random();
        }
    }


    /// <summary>
    /// 炎弓扩展
    /// 攻击达到N段后造成伤害额外为目标增加一段燃火伤害
    /// xml文件中Attribute中的参数分别如下：
    /// 连击段数
    /// 燃火状态持续时间
    /// ImpactId
    /// 
    /// xml文件中LevelAdd中的参数分别如下：
    /// 燃火状态持续时间
    /// </summary>
    public class HitAppendFireDamage : TalentAttribute
    {
        /// <summary>
        /// Combo hit count written into the impact's first parameter.
        /// </summary>
        public int HitCount;
        /// <summary>
        /// Fire value appended to the impact parameters; only this field is leveled.
        /// </summary>
        public int FireDamage;
        public int ImpactId;

        public int LevelAddDamage;

        public override AttributeId GetId()
        {
            return AttributeId.kHitAppendFireDamage;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 3)
            {
                HitCount = int.Parse(attri_list[0]);
                FireDamage = int.Parse(attri_list[1]);
                ImpactId = int.Parse(attri_list[2]);
            }

            // LevelAdd needs two entries, but only the second is read, as the per-level step for
            // FireDamage.
            if (level_add.Count >= 2)
            {
                LevelAddDamage = int.Parse(level_add[1]);
            } 
        }

        public override void UpdateToLevel(int level)
        {
            FireDamage -= (m_Level - 1) * LevelAddDamage;
            m_Level = level;
            FireDamage += (m_Level - 1) * LevelAddDamage;
        }

        /// <summary>
        /// 调整impact的数据，达到手动修改它的目的
        /// </summary>
        public void AdjustImpact(ImpactInfo impact)
        {
            if (null == impact)
            {
                return;
            }

            // Acts only on an impact with exactly four parameters. After one call the list has
            // five, so a second call on the same impact returns here instead of appending
            // FireDamage again.
            if (impact.m_ImpactParams.Count != 4)
	        {
		        return;
	        }
            // Slot 0 is overwritten with the hit count, and the damage is appended as slot 4.
            impact.m_ImpactParams[0] = HitCount.ToString();
            impact.m_ImpactParams.Add(FireDamage.ToString());
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str,HitCount,FireDamage,"+"+LevelAddDamage);
	        }
	        else
	        {
		        format_str = string.Format(format_str,HitCount,FireDamage,"");
	        }
	        return format_str;
        }
    }


    /// <summary>
    /// 软光束扩展！
    /// 攻击达到N段后造成暴击
    /// 表扩展字段：
    /// 连击段数(1)
    /// ImpactId(2)
    /// </summary>
    public class HitCritical : TalentAttribute
    {
        /// <summary>
        /// This class does not override UpdateToLevel, and Init ignores level_add, so these values
        /// stay as configured.
        /// </summary>
        public int HitCount;
        public int ImpactId;

        public override AttributeId GetId()
        {
            return AttributeId.kHitCritical;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                HitCount = int.Parse(attri_list[0]);
                ImpactId = int.Parse(attri_list[1]);
            } 
        }

        public void AdjustImpact(ImpactInfo impact)
        {
            if ((impact == null))
            {
                return;
            }

            // Needs at least one parameter; only slot 0 is replaced, with the hit count.
            if (impact.m_ImpactParams.Count < 1)
            {
                return;
            }
            impact.m_ImpactParams[0] = HitCount.ToString();
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // The level-up flag does not change the text; only HitCount is supplied in both
                // branches.
                format_str = string.Format(format_str, HitCount);
	        }
	        else
	        {
		        format_str = string.Format(format_str, HitCount);
	        }
	        return format_str;
        }
    }



    /// <summary>
    /// 爆炎机！（
    /// 攻击达到N段后吸血或者增加能量
    /// 表扩展字段：
    /// 连击段数(1)
    /// 吸血量(2)
    /// ImpactId(3)
    /// LevelBase(2)
    /// </summary>
    public class HitRecoverLife : TalentAttribute
    {
        public int HitCount;

        /// <summary>
        /// Life restored once the combo count is reached; leveled by LevelAddRecover.
        /// </summary>
        public int RecoverLife;
        public int LevelAddRecover;

        public int ImpactId;

        public override AttributeId GetId()
        {
            return AttributeId.kHitRecoverLife;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 3)
            {
                HitCount = int.Parse(attri_list[0]);
                RecoverLife = int.Parse(attri_list[1]);
                ImpactId = int.Parse(attri_list[2]);
            }

            // Only the second LevelAdd entry is read.
            if (level_add.Count >= 2)
            {
                LevelAddRecover = int.Parse(level_add[1]);
            } 
        }

        public override void UpdateToLevel(int level)
        {
            // RecoverLife 100 with step 20 gives 140 at level 3.
            RecoverLife -= (m_Level - 1) * LevelAddRecover;
            m_Level = level;
            RecoverLife += (m_Level - 1) * LevelAddRecover;
        }

        public void AdjustImpact(ImpactInfo impact)
        {
            if (impact == null)
            {
                return;
            }
            // Requires four parameters and rewrites the first four as hit count, the life constant
            // from ConstDefine, 0, and the amount; any entries past the fourth are kept.
            if (impact.m_ImpactParams.Count < 4)
            {
                return;
            }
            impact.m_ImpactParams[0] = HitCount.ToString();
            impact.m_ImpactParams[1] = ConstDefine.kiLifeNum;
            impact.m_ImpactParams[2] = 0.ToString();
            impact.m_ImpactParams[3] = RecoverLife.ToString();
        }


        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str, HitCount, RecoverLife,"+"+LevelAddRecover);
	        }
	        else
	        {
		        format_str = string.Format(format_str, HitCount, RecoverLife,"");
	        }
	        return format_str;
        }
    }


    /// <summary>
    /// 爆炎机！（
    /// 攻击达到N段后吸血或者增加能量
    /// 表扩展字段：
    /// 连击段数(1)
    /// 吸血量(2)
    /// ImpactId(3)
    /// LevelBase(2)
    /// </summary>
    public class HitRecoverEnergy : TalentAttribute
    {
        public int HitCount;

        /// <summary>
        /// Integer amount derived in UpdateToLevel; it stays 0 until UpdateToLevel runs, because
        /// Init fills only the base.
        /// </summary>
        public int RecoverEnergy;
        public float LevelAddRecover;

        public int ImpactId;

        /// <summary>
        /// Unrounded base from the second Attribute entry. RecoverEnergy is recomputed from it, so
        /// fractional steps are not lost between level changes.
        /// </summary>
        private float m_BaseRecoverEnergy;

        public override AttributeId GetId()
        {
            return AttributeId.kHitRecoverEnergy;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 3)
            {
                HitCount = int.Parse(attri_list[0]);
                m_BaseRecoverEnergy = float.Parse(attri_list[1]);
                ImpactId = int.Parse(attri_list[2]);
            }

            if (level_add.Count >= 2)
            {
                LevelAddRecover = float.Parse(level_add[1]);
            } 
        }

        public override void UpdateToLevel(int level)
        {
            m_Level = level;
	        // Unlike the other classes, this recomputes from the base instead of adjusting in
	        // steps: base 2.5 with step 0.8 gives floor(4.1) = 4 at level 3 and floor(4.9) = 4 at
	        // level 4.
	        RecoverEnergy = (int) Math.Floor(m_BaseRecoverEnergy + (m_Level - 1) * LevelAddRecover);
        }

        public void AdjustImpact(ImpactInfo impact)
        {
            if (impact == null)
            {
                return;
            }
            if (impact.m_ImpactParams.Count < 4)
            {
                return;
            }
            // Same layout as HitRecoverLife, but with the energy constant in slot 1.
            impact.m_ImpactParams[0] = HitCount.ToString();
            impact.m_ImpactParams[1] = ConstDefine.kiEnergyNum;
            impact.m_ImpactParams[2] = 0.ToString();
            impact.m_ImpactParams[3] = RecoverEnergy.ToString();
        }


        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // The step is shown as the raw float, e.g. '+0.8'.
                format_str = string.Format(format_str, HitCount, RecoverEnergy, "+" + LevelAddRecover);
            }
            else
            {
                format_str = string.Format(format_str, HitCount, RecoverEnergy, "");
            }
            return format_str;
        }
    }


    /// <summary>
    /// 神盾领主！宙斯之盾+战守
    /// 杀敌N个后无敌一段时间，CD之间只能触发一次，若再次击杀直接重置CD
    /// xml文件中Attribute中的参数分别如下：
    /// 击杀数
    /// 持续时间
    /// ImpactId
    /// 
    /// xml文件中LevelAdd中的参数分别如下：
    /// 持续时间
    /// </summary>
    public class KillMakeInvincible : TalentAttribute
    {
        /// <summary>
        /// Kills needed within KillInterverl milliseconds to allow a trigger.
        /// </summary>
        public int KillCount;
        public int InvincibleTime;
        public int InvinceImpactId;
        public int LevelAddTime;

        /// <summary>
        /// Cooldown in milliseconds that starts when TriggeredInvincible runs.
        /// </summary>
        public int Cd;
        public int LevelAddCd;

        /// <summary>
        /// 此项如果不为0，可使限定时间范围内完成杀敌数量任务
        /// </summary>
        public long KillInterverl;

        /// <summary>
        /// Timestamps of recent kills; stale ones are pruned only when a new kill is added.
        /// </summary>
        private List<long> m_MonsterKillRecord;
        /// <summary>
        /// 刷新冷却
        /// </summary>
        private long m_Ticks;

        public override AttributeId GetId()
        {
            return AttributeId.kKillMakeInvincible;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // Attribute order is kill count, invincible time, cooldown, kill window and impact id;
            // all five must be present, or none of them is read.
            if (attri_list.Count >= 5)
            {
                KillCount = int.Parse(attri_list[0]);
                InvincibleTime = int.Parse(attri_list[1]);
                Cd = int.Parse(attri_list[2]);
                // Parsed as int and widened to long, so the window is limited to the int range.
                KillInterverl = int.Parse(attri_list[3]);
                InvinceImpactId = int.Parse(attri_list[4]);
            }

            // LevelAdd needs three entries; the second is the time step and the third the cooldown
            // step, and the first is not read.
            if (level_add.Count >= 3)
            {
                LevelAddTime = int.Parse(level_add[1]);
                LevelAddCd = int.Parse(level_add[2]);
            } 
        }

        public override void UpdateToLevel(int level)
        {
            InvincibleTime -= (m_Level - 1) * LevelAddTime;
            Cd -= (m_Level - 1) * LevelAddCd;
            m_Level = level;
            InvincibleTime += (m_Level - 1) * LevelAddTime;
            Cd += (m_Level - 1) * LevelAddCd;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str, KillCount, InvincibleTime/1000.0f, "+" + LevelAddTime/1000.0f,Cd/1000.0f);
            }
            else {
                format_str = string.Format(format_str, KillCount, InvincibleTime/1000.0f, "",Cd/1000.0f);
            }
            return format_str;
        }

        /// <summary>
        /// 触发无敌条件,不在冷却中且击杀杀敌数量达到要求
        /// </summary>
        public bool IsTriggered()
        {
            // Counts the records as they stand, so kills that aged out since the last AddKillCount
            // still count until the next kill prunes them.
            if (TimeUtility.GetLocalMilliseconds() > m_Ticks
                && m_MonsterKillRecord.Count >= KillCount)
            {
                return true;
            }
            return false;
        }

        public void TriggeredInvincible()
        {
            // Callers check IsTriggered and then call this; until it runs, IsTriggered keeps
            // returning true. It starts the cooldown and clears every kill record, so the next
            // trigger needs KillCount new kills.
            m_Ticks = TimeUtility.GetLocalMilliseconds() + Cd;
            m_MonsterKillRecord.Clear();
        }

        /// <summary>
        /// 记录击杀
        /// </summary>
        public void AddKillCount(CharacterInfo character)
        {
            // 停用状态下不触发
            if (!IsActive)
            {
                return;
            }

            // Walks backwards so that RemoveAt does not shift entries not yet visited. With
            // KillCount 3 and a window of 1000, kills at 0, 400 and 900 leave three records; a
            // kill at 1500 drops 0 and 400 and leaves 900 and 1500.
            for (int i = m_MonsterKillRecord.Count - 1; i >= 0; i--)
            {
                if (IsOutDateKillInstance(m_MonsterKillRecord[i]))
                {
                    m_MonsterKillRecord.RemoveAt(i);
                }
            }
            m_MonsterKillRecord.Add(TimeUtility.GetLocalMilliseconds());
        }

        private bool IsOutDateKillInstance(long a)
        {
            // A record expires once it is more than KillInterverl old; a record exactly
            // KillInterverl old still counts.
            if (a + KillInterverl < TimeUtility.GetLocalMilliseconds())
            {
                return true;
            }
            return false;
        }

        public KillMakeInvincible()
        {
            // Default window of one second, replaced when Init reads a full Attribute list.
            KillInterverl = 1000;
            m_MonsterKillRecord = new List<long>();
        }
    }
}
