using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// An impact (buff, debuff or instant effect) on a character, with its string parameters.
    /// </summary>
    public class ImpactInfo
    {
        public int m_ImpactId;
        public int m_SkillId = -1;
        public int m_ImpactSenderId = -1;
        public long m_StartTime;
        public long m_ImpactDuration;
        public bool m_IsActivated = true;
        public List<string> m_ImpactParams = new List<string>();

        /// <summary>
        /// The impact's table row.
        /// </summary>
        public ImpactLogicData ConfigData;

        /// <summary>
        /// What the impact's logic keeps for this impact while it lasts, by type.
        /// </summary>
        public TypedDataCollection LogicDatas = new TypedDataCollection();

        public ImpactInfo()
        {
        }

        public ImpactInfo(int impactId)
        {
            m_ImpactId = impactId;
            ConfigData = ImpactLogicDataProvider.Instance.GetImpactLogicData(impactId);
        }
    }
}
