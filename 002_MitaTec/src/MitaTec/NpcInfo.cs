using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// An npc in the fight (monster, partner, summon, scene object) on top of the character core:
    /// its unit id, npc kind, owner and summoner, and the timings of its birth, death and release.
    /// </summary>
    public class NpcInfo : CharacterInfo
    {
        public NpcInfo(int id)
            : base(id)
        {
        }

        public NpcAiStateInfo GetAiStateInfo()
        {
            return m_AiStateInfo;
        }

        public override void Reset()
        {
            base.Reset();
            m_AiStateInfo.Reset();
            m_UnitId = 0;
            m_NpcType = MitaTec.NpcType.Normal;
            m_OwnerId = -1;
            m_SummonOwnerId = -1;
            m_FollowSummonerDead = false;
            m_IsCombatNpc = true;
            m_CanDisControl = true;
            m_IsTaunt = false;
            m_IsArenaPartner = false;
            m_NeedDelete = false;
            m_IsBorning = false;
            m_BornTime = 0;
            m_BornAnimTimeMs = 0;
            m_EmptyBloodTime = 0;
            m_DeadAnimTime = 0;
            m_ReleaseTime = 0;
            m_DeadSkillId = 0;
            m_DeadSounds.Clear();
            m_LifeEndTime = 0;
            m_BloodNum = 1;
        }

        /// <summary>
        /// Takes the npc's place, camp and AI from its scene unit, and its name, model, level,
        /// base attributes and skills from its npc table row (the unit's link id). A new npc starts
        /// with full hit points and energy.
        /// </summary>
        public void InitFromUnit(Data_Unit unit, NpcConfig config)
        {
            m_UnitId = unit.GetId();
            SetLinkId(unit.m_LinkId);
            SetCampId(unit.m_CampId);
            GetMovementStateInfo().SetPosition(unit.m_Pos);
            GetMovementStateInfo().SetFaceDir(unit.m_RotAngle);
            NpcAiStateInfo aiInfo = GetAiStateInfo();
            aiInfo.AiLogic = unit.m_AiLogic;
            for (int i = 0; i < NpcAiStateInfo.c_MaxAiParamNum && i < unit.m_AiParam.Length; ++i)
            {
                aiInfo.AiParam[i] = unit.m_AiParam[i];
            }
            if (config != null)
            {
                SetName(config.m_Name);
                SetModel(config.m_Model);
                SetLevel(config.m_Level);
                if (config.m_AttrData != null)
                {
                    int level = config.m_Level;
                    CharacterProperty prop = GetBaseProperty();
                    prop.SetHpMax(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddHpMax(0, level));
                    prop.SetHpRecover(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddHpRecover(0, level));
                    prop.SetEnergyMax(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddEpMax(0, level));
                    prop.SetEnergyRecover(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddEpRecover(0, level));
                    prop.SetAttackBase(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddAd(0, level));
                    prop.SetADefenceBase(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddADp(0, level));
                    prop.SetMDefenceBase(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddMDp(0, level));
                    prop.SetCritical(Operate_Type.OT_Absolute, config.m_AttrData.GetAddCri(0, level));
                    prop.SetCriticalPow(Operate_Type.OT_Absolute, config.m_AttrData.GetAddPow(0, level));
                    prop.SetCriticalBackHitPow(Operate_Type.OT_Absolute, config.m_AttrData.GetAddBackHitPow(0, level));
                    prop.SetCriticalCrackPow(Operate_Type.OT_Absolute, config.m_AttrData.GetAddCrackPow(0, level));
                    prop.SetMoveSpeed(Operate_Type.OT_Absolute, config.m_AttrData.GetAddSpd(0, level));
                    prop.SetFireDamage(Operate_Type.OT_Absolute, config.m_AttrData.GetAddFireDam(0, level));
                    prop.SetFireERD(Operate_Type.OT_Absolute, config.m_AttrData.GetAddFireErd(0, level));
                    prop.SetIceDamage(Operate_Type.OT_Absolute, config.m_AttrData.GetAddIceDam(0, level));
                    prop.SetIceERD(Operate_Type.OT_Absolute, config.m_AttrData.GetAddIceErd(0, level));
                    prop.SetPoisonDamage(Operate_Type.OT_Absolute, config.m_AttrData.GetAddPoisonDam(0, level));
                    prop.SetPoisonERD(Operate_Type.OT_Absolute, config.m_AttrData.GetAddPoisonErd(0, level));
                    prop.SetWeight(Operate_Type.OT_Absolute, config.m_AttrData.GetAddWeight(0, level));
                    prop.SetRps(Operate_Type.OT_Absolute, config.m_AttrData.GetAddRps(0, level));
                    prop.SetAttackRange(Operate_Type.OT_Absolute, config.m_AttrData.GetAddAttackRange(0, level));
                    prop.SetRealDamage(Operate_Type.OT_Absolute, (int)config.m_AttrData.GetAddRealDamage(0, level));
                    prop.SetDamageResist(Operate_Type.OT_Absolute, config.m_AttrData.GetAddDamageResist(0, level));
                    GetActualProperty().CopyFrom(prop);
                }
                if (config.m_SkillList != null)
                {
                    foreach (int skillId in config.m_SkillList)
                    {
                        GetSkillStateInfo().AddSkill(new SkillInfo(skillId, config.m_Level));
                    }
                }
            }
            SetHp(Operate_Type.OT_Absolute, GetActualProperty().HpMax);
            SetEnergy(Operate_Type.OT_Absolute, GetActualProperty().EnergyMax);
        }

        /// <summary>
        /// Id of the scene unit this npc was placed from.
        /// </summary>
        public int GetUnitId()
        {
            return m_UnitId;
        }

        public void SetUnitId(int unitId)
        {
            m_UnitId = unitId;
        }

        /// <summary>
        /// The npc table's kind (see NpcType: 8 is a boss, 10 a scene object).
        /// </summary>
        public int NpcType
        {
            get { return m_NpcType; }
            set { m_NpcType = value; }
        }

        /// <summary>
        /// Id of the player that owns this npc (a partner's player), -1 for none.
        /// </summary>
        public int OwnerId
        {
            get { return m_OwnerId; }
            set { m_OwnerId = value; }
        }

        public int SummonOwnerId
        {
            get { return m_SummonOwnerId; }
            set { m_SummonOwnerId = value; }
        }

        /// <summary>
        /// A summon that dies together with its summoner.
        /// </summary>
        public bool FollowSummonerDead
        {
            get { return m_FollowSummonerDead; }
            set { m_FollowSummonerDead = value; }
        }

        public bool IsCombatNpc()
        {
            return m_IsCombatNpc;
        }

        public void SetCombatNpc(bool isCombatNpc)
        {
            m_IsCombatNpc = isCombatNpc;
        }

        /// <summary>
        /// Whether control effects can be removed from this npc.
        /// </summary>
        public bool CanDisControl()
        {
            return m_CanDisControl;
        }

        public void SetCanDisControl(bool canDisControl)
        {
            m_CanDisControl = canDisControl;
        }

        public bool IsUnderControl()
        {
            return IsHaveStateFlag(CharacterState_Type.CST_Sleep) || IsHaveStateFlag(CharacterState_Type.CST_DisableMove);
        }

        public bool IsTaunt
        {
            get { return m_IsTaunt; }
            set { m_IsTaunt = value; }
        }

        public bool IsArenaPartner
        {
            get { return m_IsArenaPartner; }
            set { m_IsArenaPartner = value; }
        }

        /// <summary>
        /// Removed on the next tick without a death message to the view.
        /// </summary>
        public bool NeedDelete
        {
            get { return m_NeedDelete; }
            set { m_NeedDelete = value; }
        }

        public bool IsBorning
        {
            get { return m_IsBorning; }
            set { m_IsBorning = value; }
        }

        public long BornTime
        {
            get { return m_BornTime; }
            set { m_BornTime = value; }
        }

        public long BornAnimTimeMs
        {
            get { return m_BornAnimTimeMs; }
            set { m_BornAnimTimeMs = value; }
        }

        /// <summary>
        /// Time (ms) the hit points first reached 0; 0 until then.
        /// </summary>
        public long EmptyBloodTime
        {
            get { return m_EmptyBloodTime; }
            set { m_EmptyBloodTime = value; }
        }

        /// <summary>
        /// Length of the death animation in seconds.
        /// </summary>
        public float DeadAnimTime
        {
            get { return m_DeadAnimTime; }
            set { m_DeadAnimTime = value; }
        }

        /// <summary>
        /// Milliseconds a dead npc stays after its death animation before it is released.
        /// </summary>
        public long ReleaseTime
        {
            get { return m_ReleaseTime; }
            set { m_ReleaseTime = value; }
        }

        public int DeadSkillId
        {
            get { return m_DeadSkillId; }
            set { m_DeadSkillId = value; }
        }

        public List<string> DeadSounds
        {
            get { return m_DeadSounds; }
        }

        /// <summary>
        /// Time (ms) the npc's life ends; 0 or less for no fixed lifetime.
        /// </summary>
        public long LifeEndTime
        {
            get { return m_LifeEndTime; }
            set { m_LifeEndTime = value; }
        }

        public long MeetEnemyStayTime
        {
            get { return m_MeetEnemyStayTime; }
            set { m_MeetEnemyStayTime = value; }
        }

        public long MeetEnemyWalkTime
        {
            get { return m_MeetEnemyWalkTime; }
            set { m_MeetEnemyWalkTime = value; }
        }

        public float GohomeRange
        {
            get { return m_GohomeRange; }
            set { m_GohomeRange = value; }
        }

        /// <summary>
        /// How many health bars the npc's hit points are shown as.
        /// </summary>
        public int GetBloodNum()
        {
            return m_BloodNum;
        }

        public void SetBloodNum(int bloodNum)
        {
            m_BloodNum = bloodNum;
        }

        private NpcAiStateInfo m_AiStateInfo = new NpcAiStateInfo();
        private int m_UnitId;
        private int m_NpcType = MitaTec.NpcType.Normal;
        private int m_OwnerId = -1;
        private int m_SummonOwnerId = -1;
        private bool m_FollowSummonerDead;
        private bool m_IsCombatNpc = true;
        private bool m_CanDisControl = true;
        private bool m_IsTaunt;
        private bool m_IsArenaPartner;
        private bool m_NeedDelete;
        private bool m_IsBorning;
        private long m_BornTime;
        private long m_BornAnimTimeMs;
        private long m_EmptyBloodTime;
        private float m_DeadAnimTime;
        private long m_ReleaseTime;
        private int m_DeadSkillId;
        private List<string> m_DeadSounds = new List<string>();
        private long m_LifeEndTime;
        private long m_MeetEnemyStayTime;
        private long m_MeetEnemyWalkTime;
        private float m_GohomeRange;
        private int m_BloodNum = 1;
    }
}
