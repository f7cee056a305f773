/*
 * Extends the character core with player-only state: an AI state object, identity ids, a partner
 * queue, form history and per-fight counters. Reset clears the base first and then restores only
 * the fields it names. The partner list, action list, form ids, AI skills, money and callbacks
 * keep their values across a reset. Movement state comes from the CreateMovementStateInfo override
 * as a UserMovementStateInfo. Callbacks added with AddPropertyInfoChangeCB run, in the order
 * added, each time OnPropertyInfoChanged is called.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// A player character in the fight: the role's hero, nickname, title, vip medal and refine
    /// ids, its partner and its fight score on top of the character core.
    /// </summary>
    public partial class UserInfo : CharacterInfo
    {
        public UserInfo(int id)
            : base(id)
        {
        }

        protected override MovementStateInfo CreateMovementStateInfo()
        {
            return new UserMovementStateInfo();
        }

        /// <summary>
        /// The new modifier hides the base method with a typed version. Callers holding a
        /// CharacterInfo reference still reach the base method.
        /// </summary>
        public new UserMovementStateInfo GetMovementStateInfo()
        {
            // Returns null whenever m_MovementStateInfo is not a UserMovementStateInfo.
            return m_MovementStateInfo as UserMovementStateInfo;
        }

        public UserAiStateInfo GetAiStateInfo()
        {
            return m_AiStateInfo;
        }

        public override void Reset()
        {
            // The base is reset first. Then the AI state goes back to Idle with its data
            // collection emptied, and the owner returns to -1.
            base.Reset();
            m_AiStateInfo.Reset();
            m_HeroId = 0;
            m_NickName = "";
            m_TitleId = 0;
            m_VipMedalId = 0;
            m_RefineId = 0;
            m_PartnerId = 0;
            m_PartnerIndex = 0;
            m_FightingScore = 0;
            m_OwnerId = -1;
            m_GfxDead = false;
            m_ParterChanged = false;
        }

        public int GetHeroID()
        {
            return m_HeroId;
        }

        public void SetHeroID(int heroId)
        {
            m_HeroId = heroId;
        }

        public string GetNickName()
        {
            return m_NickName;
        }

        public void SetNickName(string nickName)
        {
            m_NickName = nickName;
        }

        public int GetTitleId()
        {
            return m_TitleId;
        }

        public void SetTitleId(int titleId)
        {
            m_TitleId = titleId;
        }

        public int GetVipMedalId()
        {
            return m_VipMedalId;
        }

        public void SetVipMedalId(int vipMedalId)
        {
            m_VipMedalId = vipMedalId;
        }

        public int GetRefineId()
        {
            return m_RefineId;
        }

        public void SetRefineId(int refineId)
        {
            m_RefineId = refineId;
        }

        /// <summary>
        /// Id of the npc of the partner now in the fight.
        /// </summary>
        public int PartnerId
        {
            get { return m_PartnerId; }
            set { m_PartnerId = value; }
        }

        /// <summary>
        /// Which of the active partners fights next.
        /// </summary>
        public int PartnerIndex
        {
            get { return m_PartnerIndex; }
            set { m_PartnerIndex = value; }
        }

        public bool ParterChanged
        {
            get { return m_ParterChanged; }
            set { m_ParterChanged = value; }
        }

        public int FightingScore
        {
            get { return m_FightingScore; }
            set { m_FightingScore = value; }
        }

        /// <summary>
        /// Id of the player that controls this character (-1 for none).
        /// </summary>
        public int OwnerId
        {
            get { return m_OwnerId; }
            set { m_OwnerId = value; }
        }

        public bool GfxDead
        {
            get { return m_GfxDead; }
            set { m_GfxDead = value; }
        }

        // 时间同步
        public long NextTimeCounterTime
        {
            get { return m_NextTimeCounterTime; }
            set { m_NextTimeCounterTime = value; }
        }

        public long NextTimeCounterLogicTime
        {
            get { return m_NextTimeCounterLogicTime; }
            set { m_NextTimeCounterLogicTime = value; }
        }

        public float IndicatorDis
        {
            get { return m_IndicatorDis; }
            set { m_IndicatorDis = value; }
        }

        public float GohomeRange
        {
            get { return m_GohomeRange; }
            set { m_GohomeRange = value; }
        }

        // 动作
        public List<int> GetActionList()
        {
            // Returns the stored list itself, so a caller that changes it changes this character's
            // list.
            return m_ActionList;
        }

        public void SetActionList(List<int> actionList)
        {
            // Stores the reference as given. Null is accepted and is then what GetActionList
            // returns.
            m_ActionList = actionList;
        }

        public int Combat2IdleSkill
        {
            get { return m_Combat2IdleSkill; }
            set { m_Combat2IdleSkill = value; }
        }

        public string Idle2CombatWeaponMoves
        {
            get { return m_Idle2CombatWeaponMoves; }
            set { m_Idle2CombatWeaponMoves = value; }
        }

        // 变身
        public int CurFormId
        {
            get { return m_CurFormId; }
            set
            {
                // Each set shifts the old form into LastFormId, even when the new value is the
                // same. For example, setting forms 0→5→5 leaves LastFormId at 5.
                m_LastFormId = m_CurFormId;
                m_CurFormId = value;
            }
        }

        public int LastFormId
        {
            get { return m_LastFormId; }
        }

        /// <summary>
        /// Called with the character whenever its attributes are recalculated (the role's fight
        /// score follows them).
        /// </summary>
        public void AddPropertyInfoChangeCB(MyAction<UserInfo> cb)
        {
            // Null callbacks are ignored. Duplicates are kept, and each copy is called.
            if (cb != null)
            {
                m_PropertyInfoChangeCBs.Add(cb);
            }
        }

        public void OnPropertyInfoChanged()
        {
            // A callback that adds another callback during this loop changes the list being
            // enumerated, which makes foreach throw.
            foreach (MyAction<UserInfo> cb in m_PropertyInfoChangeCBs)
            {
                cb(this);
            }
        }

        /// <summary>
        /// The partners the player takes into this fight, in order.
        /// </summary>
        public void SetPartnerInfo(List<PartnerInfo> partners)
        {
            // A null list becomes an empty one so that GetCurPartner can read Count. The index
            // restarts at the first partner, and the change flag is raised for whoever polls
            // ParterChanged.
            m_Partners = partners != null ? partners : new List<PartnerInfo>();
            m_PartnerIndex = 0;
            m_ParterChanged = true;
        }

        public List<PartnerInfo> GetPartnerInfo()
        {
            return m_Partners;
        }

        /// <summary>
        /// The partner whose turn it is (PartnerIndex), or null when all have fought.
        /// </summary>
        public PartnerInfo GetCurPartner()
        {
            // A negative or past-the-end index gives null. For example, with two partners, index 2
            // means both have fought.
            if (m_PartnerIndex >= 0 && m_PartnerIndex < m_Partners.Count)
            {
                return m_Partners[m_PartnerIndex];
            }
            return null;
        }

        /// <summary>
        /// The server refreshed the skills the user's items give: their cooldowns end.
        /// </summary>
        public void RefreshItemSkills()
        {
            foreach (SkillInfo info in m_SkillStateInfo.GetAllSkill())
            {
                info.Refresh();
            }
        }

        /// <summary>
        /// The model of the hero class (PlayerConfig), without fashion.
        /// </summary>
        public void SetUserModelByPlayerID(int heroId)
        {
            PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
            // An unknown hero id leaves the current model unchanged.
            if (config != null)
            {
                SetModel(config.m_Model);
            }
        }

        // 机器人AI的技能：0 待机，1-4 攻击，5 逃脱
        public int[] AiSkills
        {
            // The array is stored by reference, not copied, so later changes by the caller show
            // here. It stays null until set.
            get { return m_AiSkills; }
            set { m_AiSkills = value; }
        }

        // 本场战斗获得的金币
        public int Money
        {
            get { return m_Money; }
            set { m_Money = value; }
        }

        // 本场战斗造成的伤害
        public int MakeDamage
        {
            // Read live from the combat statistics, so there is no setter and no local copy to
            // keep in step.
            get { return m_CombatStatisticInfo.TotalDamageFromMyself; }
        }

        public bool IsUnderControl()
        {
            return IsHaveStateFlag(CharacterState_Type.CST_Sleep) || IsHaveStateFlag(CharacterState_Type.CST_DisableMove);
        }

        private UserAiStateInfo m_AiStateInfo = new UserAiStateInfo();
        private int m_HeroId;
        private string m_NickName = "";
        private int m_TitleId;
        private int m_VipMedalId;
        private int m_RefineId;
        private int m_PartnerId;
        private int m_PartnerIndex;
        private bool m_ParterChanged;
        private int m_FightingScore;
        /// <summary>
        /// -1 means no controlling player, the same value Reset restores.
        /// </summary>
        private int m_OwnerId = -1;
        private bool m_GfxDead;
        private long m_NextTimeCounterTime;
        private long m_NextTimeCounterLogicTime;
        private float m_IndicatorDis;
        private float m_GohomeRange;
        private List<int> m_ActionList = new List<int>();
        private int m_Combat2IdleSkill;
        private string m_Idle2CombatWeaponMoves = "";
        private int m_CurFormId;
        private int m_LastFormId;
        private int[] m_AiSkills;
        private int m_Money;
        /// <summary>
        /// Starts empty rather than null so that GetCurPartner works before SetPartnerInfo is ever
        /// called.
        /// </summary>
        private List<PartnerInfo> m_Partners = new List<PartnerInfo>();
        private List<MyAction<UserInfo>> m_PropertyInfoChangeCBs = new List<MyAction<UserInfo>>();
    }
}
