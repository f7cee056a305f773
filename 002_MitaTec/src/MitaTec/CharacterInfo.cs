/*
 * Holds the state of one character in a fight and the links between characters. The constructor
 * builds the attribute and state sub-objects once. Reset clears the per-fight values and replaces
 * the two attribute sets with fresh ones, but keeps most sub-objects and resets them in place. Hit
 * points, energy and rage change only through Set* calls that pass an Operate_Type to
 * CharacterProperty.UpdateAttr. The state, display state and story flags are bit masks that are
 * set and tested by mask. The change flags for level and display state stay raised until a caller
 * clears them through their setters.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// What a player character (UserInfo) and an npc (NpcInfo) share: id, level, camp, hit points,
    /// energy and rage, death, the attributes, the movement, skill and impact state, the equipment
    /// states and the talents.
    /// </summary>
    public class CharacterInfo
    {
        public CharacterInfo(int id)
        {
            m_Id = id;
            m_UniqueId = 0;
            m_BaseProperty = new CharacterProperty();
            m_ActualProperty = new CharacterProperty();
            // This virtual call runs while the base constructor is still executing, so a subclass
            // override runs before that subclass's own constructor body and can rely only on its
            // field initializers.
            m_MovementStateInfo = CreateMovementStateInfo();
            m_SkillStateInfo = new SkillStateInfo();
            m_EquipmentStateInfo = new EquipmentStateInfo();
            m_LegacyStateInfo = new LegacyStateInfo();
            m_XSoulInfo = new XSoulInfo<XSoulPartInfo>();
            m_CombatStatisticInfo = new CombatStatisticInfo();
        }

        protected virtual MovementStateInfo CreateMovementStateInfo()
        {
            return new MovementStateInfo();
        }

        /// <summary>
        /// Leaves id, link id, unique id, name, model, the equipment, legacy and medal states, the
        /// talent manager, SkillController and the space object as they were.
        /// </summary>
        public virtual void Reset()
        {
            m_Level = 0;
            m_Hp = 0;
            m_Energy = 0;
            m_Rage = 0;
            m_CampId = 0;
            m_StateFlag = 0;
            m_GfxStateFlag = 0;
            m_IsGfxStateFlagChanged = false;
            m_DeadTime = 0;
            m_KillerId = 0;
            m_LastAttackerId = 0;
            m_UltraArmor = false;
            m_ControllerObject = null;
            m_ControlledObject = null;
            m_LevelChanged = false;
            m_HpMaxCoefficient = 1.0f;
            m_EnergyMaxCoefficient = 1.0f;
            m_Combat2IdleCoefficient = 1.0f;
            m_AIEnable = true;
            m_IsControlByStory = false;
            m_StoryFlag = 0;
            m_SceneContext = null;
            // The attribute sets are replaced, not cleared, so a reference to the old objects
            // taken earlier from GetBaseProperty or GetActualProperty no longer reaches this
            // character after Reset.
            m_BaseProperty = new CharacterProperty();
            m_ActualProperty = new CharacterProperty();
            // These four sub-objects are kept and reset in place, so references to them stay valid
            // across Reset.
            m_MovementStateInfo.Reset();
            m_SkillStateInfo.Reset();
            m_XSoulInfo.Reset();
            m_CombatStatisticInfo.Reset();
        }

        public int GetId()
        {
            return m_Id;
        }

        public void SetId(int id)
        {
            m_Id = id;
        }

        /// <summary>
        /// Id of the table row (unit, npc or hero) this character was made from.
        /// </summary>
        public int GetLinkId()
        {
            return m_LinkId;
        }

        public void SetLinkId(int linkId)
        {
            m_LinkId = linkId;
        }

        /// <summary>
        /// Set to 0 by the constructor and left alone by Reset.
        /// </summary>
        public int UniqueId
        {
            get { return m_UniqueId; }
            set { m_UniqueId = value; }
        }

        public string GetName()
        {
            return m_Name;
        }

        public void SetName(string name)
        {
            m_Name = name;
        }

        public int GetLevel()
        {
            return m_Level;
        }

        /// <summary>
        /// LevelChanged turns true only when the value differs and is never cleared here; setting 5
        /// and then 5 again raises it once, and it stays raised until a caller writes false through
        /// the LevelChanged setter.
        /// </summary>
        public void SetLevel(int level)
        {
            if (m_Level != level)
            {
                m_LevelChanged = true;
            }
            m_Level = level;
        }

        public bool LevelChanged
        {
            get { return m_LevelChanged; }
            set { m_LevelChanged = value; }
        }

        public string GetModel()
        {
            return m_Model;
        }

        public void SetModel(string model)
        {
            m_Model = model;
        }

        // 阵营
        public int GetCampId()
        {
            return m_CampId;
        }

        public void SetCampId(int campId)
        {
            m_CampId = campId;
        }

        /// <summary>
        /// Characters of one camp are friends; any other camp is an enemy.
        /// </summary>
        public static CharacterRelation GetRelation(CharacterInfo pObj_A, CharacterInfo pObj_B)
        {
            if (pObj_A == null || pObj_B == null)
            {
                return CharacterRelation.RELATION_INVALID;
            }
            return GetRelation(pObj_A.GetCampId(), pObj_B.GetCampId());
        }

        /// <summary>
        /// Compares camp ids only: camps 1 and 1 give RELATION_FRIEND, camps 1 and 2 give
        /// RELATION_ENEMY.
        /// </summary>
        public static CharacterRelation GetRelation(int campA, int campB)
        {
            if (campA == campB)
            {
                return CharacterRelation.RELATION_FRIEND;
            }
            return CharacterRelation.RELATION_ENEMY;
        }

        // 血量、能量、怒气
        public int Hp
        {
            get { return m_Hp; }
        }

        public int Energy
        {
            get { return m_Energy; }
        }

        public int Rage
        {
            get { return m_Rage; }
        }

        /// <summary>
        /// Sets or changes the hit points as the caller says; the callers keep them under the
        /// actual HpMax themselves. A character whose hit points reach 0 is dead (IsDead).
        /// </summary>
        public void SetHp(Operate_Type opType, int tVal)
        {
            // OT_Relative adds, so 100 with tVal -30 gives 70, while OT_Absolute with 0 sets 0 and
            // makes IsDead true; as ints these values also accept OT_AddBit and OT_RemoveBit
            // through UpdateAttr.
            m_Hp = CharacterProperty.UpdateAttr(m_Hp, tVal, opType);
        }

        public void SetEnergy(Operate_Type opType, int tVal)
        {
            m_Energy = CharacterProperty.UpdateAttr(m_Energy, tVal, opType);
        }

        public void SetRage(Operate_Type opType, int tVal)
        {
            m_Rage = CharacterProperty.UpdateAttr(m_Rage, tVal, opType);
        }

        public bool IsDead()
        {
            // Uses <= so a killing blow that leaves hit points below zero still counts as dead.
            return m_Hp <= 0;
        }

        /// <summary>
        /// Time (ms) the character died; 0 while alive.
        /// </summary>
        public long DeadTime
        {
            get { return m_DeadTime; }
            set { m_DeadTime = value; }
        }

        /// <summary>
        /// Written by SetAttackerInfo on a killing hit and put back to 0 by Reset.
        /// </summary>
        public int KillerId
        {
            get { return m_KillerId; }
            set { m_KillerId = value; }
        }

        public float HpMaxCoefficient
        {
            get { return m_HpMaxCoefficient; }
            set { m_HpMaxCoefficient = value; }
        }

        public float EnergyMaxCoefficient
        {
            get { return m_EnergyMaxCoefficient; }
            set { m_EnergyMaxCoefficient = value; }
        }

        public float Combat2IdleCoefficient
        {
            get { return m_Combat2IdleCoefficient; }
            set { m_Combat2IdleCoefficient = value; }
        }

        // 状态标记（CharacterState_Type 的位）
        public int StateFlag
        {
            get { return m_StateFlag; }
        }

        /// <summary>
        /// OT_RemoveBit clears the mask bits, OT_Absolute replaces the whole flag with the mask,
        /// and any other type, OT_Relative included, ORs the mask in; with the flag at 0b0101,
        /// removing 0b0001 leaves 0b0100.
        /// </summary>
        public void SetStateFlag(Operate_Type opType, CharacterState_Type mask)
        {
            if (opType == Operate_Type.OT_RemoveBit)
            {
                m_StateFlag &= ~(int)mask;
            }
            else if (opType == Operate_Type.OT_Absolute)
            {
                m_StateFlag = (int)mask;
            }
            else
            {
                m_StateFlag |= (int)mask;
            }
        }

        /// <summary>
        /// True when any bit of the given value is set, so a value holding several states tests for
        /// at least one of them.
        /// </summary>
        public bool IsHaveStateFlag(CharacterState_Type type)
        {
            return (m_StateFlag & (int)type) != 0;
        }

        // 表现层状态标记
        public int GfxStateFlag
        {
            get { return m_GfxStateFlag; }
            // The change flag is raised only on a different value and stays raised until it is set
            // back to false through IsGfxStateFlagChanged, so several changes before that read as
            // one.
            set
            {
                if (m_GfxStateFlag != value)
                {
                    m_IsGfxStateFlagChanged = true;
                }
                m_GfxStateFlag = value;
            }
        }

        public bool IsGfxStateFlagChanged
        {
            get { return m_IsGfxStateFlagChanged; }
            set { m_IsGfxStateFlagChanged = value; }
        }

        public bool IsHaveGfxStateFlag(GfxCharacterState_Type flag)
        {
            return (m_GfxStateFlag & (int)flag) != 0;
        }

        /// <summary>
        /// A skill of a character in ultra armor cannot be interrupted.
        /// </summary>
        public bool UltraArmor
        {
            get { return m_UltraArmor; }
            set { m_UltraArmor = value; }
        }

        // 受击信息
        public int LastAttackerId
        {
            get { return m_LastAttackerId; }
        }

        /// <summary>
        /// Records a hit the server reported: who hit, and the hit point and energy change
        /// (negative for damage). A killing hit makes the attacker the killer.
        /// </summary>
        public void SetAttackerInfo(int attackerId, int impactId, bool isKilled, bool isCritical, bool isOrdinary, int hpDamage, int energyDamage)
        {
            // KillerId keeps its old value on a hit that does not kill.
            m_LastAttackerId = attackerId;
            if (isKilled)
            {
                m_KillerId = attackerId;
            }
            // Only negative hpDamage counts toward damage taken, added as a positive amount: -120
            // adds 120, while +50 adds nothing.
            if (hpDamage < 0)
            {
                m_CombatStatisticInfo.TotalDamageToMyself += -hpDamage;
            }
        }

        // 控制关系（一个角色控制另一个）
        public CharacterInfo ControllerObject
        {
            get { return m_ControllerObject; }
        }

        public CharacterInfo ControlledObject
        {
            get { return m_ControlledObject; }
        }

        /// <summary>
        /// Writes both links so each side sees the other, and does nothing if either argument is
        /// null; a link either object held before is overwritten on its own side only, so its
        /// former partner keeps pointing back.
        /// </summary>
        public static void ControlObject(CharacterInfo controller, CharacterInfo controlled)
        {
            if (controller == null || controlled == null)
            {
                return;
            }
            controller.m_ControlledObject = controlled;
            controlled.m_ControllerObject = controller;
        }

        /// <summary>
        /// Each side is cleared only if it still points at the other, so releasing an old pair
        /// leaves a newer link in place; either argument may be null.
        /// </summary>
        public static void ReleaseControlObject(CharacterInfo controller, CharacterInfo controlled)
        {
            if (controller != null && controller.m_ControlledObject == controlled)
            {
                controller.m_ControlledObject = null;
            }
            if (controlled != null && controlled.m_ControllerObject == controller)
            {
                controlled.m_ControllerObject = null;
            }
        }

        // 剧情标记
        public bool IsControlByStory
        {
            get { return m_IsControlByStory; }
            set { m_IsControlByStory = value; }
        }

        /// <summary>
        /// True sets the flag bits and false clears them; a flag with several bits has all of them
        /// set or cleared together.
        /// </summary>
        public void SetStoryFlag(int flag, bool val)
        {
            if (val)
            {
                m_StoryFlag |= flag;
            }
            else
            {
                m_StoryFlag &= ~flag;
            }
        }

        /// <summary>
        /// True when any of the given flag bits is set.
        /// </summary>
        public bool IsHaveStoryFlag(int flag)
        {
            return (m_StoryFlag & flag) != 0;
        }

        public bool GetAIEnable()
        {
            return m_AIEnable;
        }

        public bool IsAIEnable()
        {
            return m_AIEnable;
        }

        public void SetAIEnable(bool enable)
        {
            m_AIEnable = enable;
        }

        public DashFireSpatial.ISpaceObject SpaceObject
        {
            get
            {
                // Built on first read and then kept, through Reset as well, so later reads return
                // the same object for this character.
                if (null == m_SpaceObject)
                {
                    m_SpaceObject = new CharacterSpaceObject(this);
                }
                return m_SpaceObject;
            }
        }

        /// <summary>
        /// The space of the character's scene, null outside one.
        /// </summary>
        public DashFireSpatial.ISpatialSystem SpatialSystem
        {
            // Read through the scene context on each access, so it follows whichever SceneContext
            // is set and is null once Reset clears it.
            get { return null != m_SceneContext ? m_SceneContext.SpatialSystem : null; }
        }

        public SceneContextInfo SceneContext
        {
            get { return m_SceneContext; }
            set { m_SceneContext = value; }
        }

        /// <summary>
        /// The character's skills being cast; set when the world creates the character.
        /// </summary>
        public SkillController SkillController;

        public TalentManager TalentManager
        {
            get { return m_TalentManager; }
            set { m_TalentManager = value; }
        }

        public CharacterProperty GetBaseProperty()
        {
            return m_BaseProperty;
        }

        public CharacterProperty GetActualProperty()
        {
            return m_ActualProperty;
        }

        public MovementStateInfo GetMovementStateInfo()
        {
            return m_MovementStateInfo;
        }

        public SkillStateInfo GetSkillStateInfo()
        {
            return m_SkillStateInfo;
        }

        public EquipmentStateInfo GetEquipmentStateInfo()
        {
            return m_EquipmentStateInfo;
        }

        public LegacyStateInfo GetLegacyStateInfo()
        {
            return m_LegacyStateInfo;
        }

        public MedalStateInfo GetMedalStateInfo()
        {
            return m_MedalStateInfo;
        }

        public XSoulInfo<XSoulPartInfo> GetXSoulInfo()
        {
            return m_XSoulInfo;
        }

        /// <summary>
        /// Puts the skills back to their start: no cooldown, nothing being cast.
        /// </summary>
        public void ResetSkill()
        {
            foreach (SkillInfo info in m_SkillStateInfo.GetAllSkill())
            {
                info.Refresh();
            }
            // Cleared after the refresh loop so that no skill is left as the current one.
            m_SkillStateInfo.SetCurSkillInfo((SkillInfo)null);
        }

        public CombatStatisticInfo GetCombatStatisticInfo()
        {
            return m_CombatStatisticInfo;
        }

        /// <summary>
        /// Dresses the fashion on the fighting character (null takes it off); with isChanged the
        /// attributes are recalculated. The last argument is not used by the logic.
        /// </summary>
        public void SetDressedFashion(FashionDataInfo info, FashionInfo.EnumFashionIndex index, bool isChanged, bool isSync)
        {
            m_EquipmentStateInfo.SetDressedFashion(info, index, isChanged);
        }

        public void SetDressedFashionShowHide(FashionInfo.EnumFashionIndex index, bool isHide)
        {
            m_EquipmentStateInfo.SetDressedFashionShowHide(isHide, index);
        }

        /// <summary>
        /// The model of the fashion dressed in the slot, or "" when none is dressed or it is
        /// hidden.
        /// </summary>
        public string GetDressedFashionModel(FashionInfo.EnumFashionIndex index, bool isPlayerSelf)
        {
            FashionDataInfo info = m_EquipmentStateInfo.DressedFashionInfo(index);
            // A true show-hide state counts as hidden, so the dressed fashion's model is not
            // returned then.
            if (info == null || info.ItemConfig == null || m_EquipmentStateInfo.GetDressFashionShowHide(index))
            {
                return "";
            }
            return info.ItemConfig.m_Model;
        }

        /// <summary>
        /// The as cast yields null when this character is not a UserInfo, so callers must check the
        /// result; CastNpcInfo behaves the same way for NpcInfo.
        /// </summary>
        public UserInfo CastUserInfo()
        {
            return this as UserInfo;
        }

        public NpcInfo CastNpcInfo()
        {
            return this as NpcInfo;
        }

        protected int m_Id;
        protected int m_LinkId;
        protected int m_UniqueId;
        protected string m_Name = "";
        protected int m_Level;
        protected bool m_LevelChanged;
        protected string m_Model = "";
        protected int m_CampId;
        protected int m_Hp;
        protected int m_Energy;
        protected int m_Rage;
        protected long m_DeadTime;
        protected int m_KillerId;
        /// <summary>
        /// The coefficients start at 1.0, and Reset restores 1.0 rather than 0.
        /// </summary>
        protected float m_HpMaxCoefficient = 1.0f;
        protected float m_EnergyMaxCoefficient = 1.0f;
        protected float m_Combat2IdleCoefficient = 1.0f;
        protected int m_StateFlag;
        protected int m_GfxStateFlag;
        protected bool m_IsGfxStateFlagChanged;
        protected bool m_IsControlByStory;
        protected bool m_UltraArmor;
        protected int m_LastAttackerId;
        protected CharacterInfo m_ControllerObject;
        protected CharacterInfo m_ControlledObject;
        protected int m_StoryFlag;
        /// <summary>
        /// AI starts enabled, and Reset enables it again.
        /// </summary>
        protected bool m_AIEnable = true;
        protected SceneContextInfo m_SceneContext;
        /// <summary>
        /// Private, unlike the other fields, and filled lazily by SpaceObject.
        /// </summary>
        private DashFireSpatial.ISpaceObject m_SpaceObject;
        protected TalentManager m_TalentManager;
        protected CharacterProperty m_BaseProperty;
        protected CharacterProperty m_ActualProperty;
        protected MovementStateInfo m_MovementStateInfo;
        protected SkillStateInfo m_SkillStateInfo;
        protected EquipmentStateInfo m_EquipmentStateInfo;
        protected LegacyStateInfo m_LegacyStateInfo;
        protected XSoulInfo<XSoulPartInfo> m_XSoulInfo;
        /// <summary>
        /// Unlike the other state objects, this one is made by its field initializer rather than
        /// the constructor, and Reset keeps it.
        /// </summary>
        protected MedalStateInfo m_MedalStateInfo = new MedalStateInfo();
        protected CombatStatisticInfo m_CombatStatisticInfo;
    }
}
