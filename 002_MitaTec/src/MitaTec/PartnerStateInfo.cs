using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The role's partners and, in order, the ones it takes into a fight (the active partners).
    /// </summary>
    public class PartnerStateInfo
    {
        /// <summary>
        /// Hit points of the fighting partner as a share of its maximum, kept between fights.
        /// </summary>
        public float ActivePartnerHpPercent
        {
            get { return m_ActivePartnerHpPercent; }
            set { m_ActivePartnerHpPercent = value; }
        }

        public List<PartnerInfo> GetAllPartners()
        {
            return m_Partners;
        }

        public List<PartnerInfo> GetActivePartners()
        {
            return m_ActivePartners;
        }

        public PartnerInfo GetPartnerInfoById(int id)
        {
            foreach (PartnerInfo info in m_Partners)
            {
                if (info != null && info.Id == id)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// The partner that fights as the npc with this link id.
        /// </summary>
        public PartnerInfo GetPartnerInfoByLinkId(int linkId)
        {
            foreach (PartnerInfo info in m_Partners)
            {
                if (info != null && info.LinkId == linkId)
                {
                    return info;
                }
            }
            return null;
        }

        public bool IsHavePartner(int id)
        {
            return GetPartnerInfoById(id) != null;
        }

        /// <summary>
        /// Adds the partner with this id, stage, level and equipment bits; a partner the role
        /// already has is left as it is.
        /// </summary>
        public PartnerInfo AddPartner(int id, int skillStage, int additionLevel, int equipState = 0)
        {
            if (IsHavePartner(id))
            {
                return GetPartnerInfoById(id);
            }
            PartnerInfo info = new PartnerInfo(id);
            info.CurSkillStage = skillStage;
            info.CurAdditionLevel = additionLevel;
            info.UpdateEquipState(equipState);
            m_Partners.Add(info);
            return info;
        }

        public void SetPartnerLevel(int id, int level)
        {
            PartnerInfo info = GetPartnerInfoById(id);
            if (info != null)
            {
                info.CurAdditionLevel = level;
            }
        }

        public void SetPartnerStage(int id, int stage)
        {
            PartnerInfo info = GetPartnerInfoById(id);
            if (info != null)
            {
                info.CurSkillStage = stage;
            }
        }

        /// <summary>
        /// Appends the partner with this id to the active list; an unknown id is skipped.
        /// </summary>
        public void AddActivePartnerBack(int id)
        {
            PartnerInfo info = GetPartnerInfoById(id);
            if (info != null)
            {
                m_ActivePartners.Add(info);
            }
        }

        public void ClearActiveParnters()
        {
            m_ActivePartners.Clear();
        }

        public void Reset()
        {
            m_Partners.Clear();
            m_ActivePartners.Clear();
            m_ActivePartnerHpPercent = 1.0f;
        }

        private List<PartnerInfo> m_Partners = new List<PartnerInfo>();
        private List<PartnerInfo> m_ActivePartners = new List<PartnerInfo>();
        private float m_ActivePartnerHpPercent = 1.0f;
    }
}
