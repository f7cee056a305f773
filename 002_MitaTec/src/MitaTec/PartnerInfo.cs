using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// A partner of the role: its id, its strengthening (addition level) and skill stage, and which
    /// of its equipment positions are filled (one bit per position).
    /// </summary>
    public class PartnerInfo
    {
        public PartnerInfo()
        {
        }

        public PartnerInfo(int id)
            : this(PartnerConfigProvider.Instance.GetPartnerConfig(id))
        {
            m_Id = id;
        }

        /// <summary>
        /// A partner made from its table row.
        /// </summary>
        public PartnerInfo(PartnerConfig config)
        {
            m_Config = config;
            if (config != null)
            {
                m_Id = config.Id;
            }
        }

        public PartnerConfig Config
        {
            get { return m_Config; }
        }

        /// <summary>
        /// The npc the partner fights as.
        /// </summary>
        public int LinkId
        {
            get { return m_Config != null ? m_Config.LinkId : 0; }
        }

        /// <summary>
        /// The appended attributes of the partner's addition level (AttrAppendList holds one id
        /// per level, level 1 first); 0 when the row has none for the level.
        /// </summary>
        public int GetAppendAttrConfigId()
        {
            int index = m_CurAdditionLevel - 1;
            if (m_Config != null && m_Config.AttrAppendList != null && index >= 0 && index < m_Config.AttrAppendList.Count)
            {
                return m_Config.AttrAppendList[index];
            }
            return 0;
        }

        public int BornSkill
        {
            get { return m_Config != null ? m_Config.BornSkill : 0; }
        }

        public int GetAiLogic()
        {
            return m_Config != null ? m_Config.AiLogic : 0;
        }

        public int GetAiParam()
        {
            return m_Config != null ? m_Config.AiParam : 0;
        }

        /// <summary>
        /// The share of the owner's attack attributes the partner fights with at an addition level
        /// (the current one by default), as a fraction: 0.25 is a quarter.
        /// </summary>
        public float GetInheritAttackAttrPercent(int level = -1)
        {
            return GetLevelValue(m_Config != null ? m_Config.InheritAttackAttrPercent : null, level);
        }

        /// <summary>
        /// The share of the owner's hit points, energy and defences, as GetInheritAttackAttrPercent.
        /// </summary>
        public float GetInheritDefenceAttrPercent(int level = -1)
        {
            return GetLevelValue(m_Config != null ? m_Config.InheritDefenceAttrPercent : null, level);
        }

        /// <summary>
        /// The skills the skill stage has unlocked: stage n unlocks the first n of the row.
        /// </summary>
        public List<int> GetSkillList()
        {
            List<int> skills = new List<int>();
            if (m_Config != null && m_Config.SkillList != null)
            {
                for (int i = 0; i < m_CurSkillStage && i < m_Config.SkillList.Count; ++i)
                {
                    skills.Add(m_Config.SkillList[i]);
                }
            }
            return skills;
        }

        /// <summary>
        /// Every appended attribute the partner carries: that of its addition level, then that of
        /// each filled equipment position (the equipment row of the addition level).
        /// </summary>
        public List<int> GetTotalAppendAttrConfigList()
        {
            List<int> ids = new List<int>();
            int levelAttr = GetAppendAttrConfigId();
            if (levelAttr > 0)
            {
                ids.Add(levelAttr);
            }
            PartnerEquipmentConfig equipConfig = PartnerEquipmentConfigProvider.Instance.GetPartnerEquipmentConfig(m_CurAdditionLevel);
            if (equipConfig != null && equipConfig.AttrList != null)
            {
                for (int i = 0; i < equipConfig.AttrList.Count; ++i)
                {
                    if (IsEquiped(i) && equipConfig.AttrList[i] > 0)
                    {
                        ids.Add(equipConfig.AttrList[i]);
                    }
                }
            }
            return ids;
        }

        private float GetLevelValue(List<float> values, int level)
        {
            int index = (level < 0 ? m_CurAdditionLevel : level) - 1;
            if (values != null && index >= 0 && index < values.Count)
            {
                return values[index];
            }
            return 0f;
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public int CurAdditionLevel
        {
            get { return m_CurAdditionLevel; }
            set { m_CurAdditionLevel = value; }
        }

        public int CurSkillStage
        {
            get { return m_CurSkillStage; }
            set { m_CurSkillStage = value; }
        }

        public int EquipState
        {
            get { return m_EquipState; }
        }

        public void UpdateEquipState(int equipState)
        {
            m_EquipState = equipState;
        }

        /// <summary>
        /// The filled positions as the server lists them, position 0 first.
        /// </summary>
        public void UpdateEquipState(List<bool> equipState)
        {
            m_EquipState = 0;
            for (int i = 0; equipState != null && i < equipState.Count && i < 32; ++i)
            {
                if (equipState[i])
                {
                    m_EquipState |= 1 << i;
                }
            }
        }

        public bool IsEquiped(int index)
        {
            if (index < 0 || index >= 32)
            {
                return false;
            }
            return (m_EquipState & (1 << index)) != 0;
        }

        private PartnerConfig m_Config;
        private int m_Id;
        private int m_CurAdditionLevel = 1;
        private int m_CurSkillStage = 1;
        private int m_EquipState;
    }
}
