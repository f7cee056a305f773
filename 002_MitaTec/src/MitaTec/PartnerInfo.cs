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
        {
            m_Id = id;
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

        public bool IsEquiped(int index)
        {
            if (index < 0 || index >= 32)
            {
                return false;
            }
            return (m_EquipState & (1 << index)) != 0;
        }

        private int m_Id;
        private int m_CurAdditionLevel = 1;
        private int m_CurSkillStage = 1;
        private int m_EquipState;
    }
}
