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
        /// 服务器按装备位发来的是否已装备，依次放进各位。
        /// </summary>
        public void UpdateEquipState(List<bool> equipState)
        {
            int state = 0;
            for (int i = 0; i < equipState.Count && i < 32; i++)
            {
                if (equipState[i])
                {
                    state |= 1 << i;
                }
            }
            m_EquipState = state;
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
