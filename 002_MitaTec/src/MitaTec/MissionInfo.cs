namespace MitaTec
{
    /// <summary>
    /// A mission of the role and its two progress counters.
    /// </summary>
    public class MissionInfo
    {
        public MissionInfo(int missionId)
        {
            m_MissionId = missionId;
        }

        public int MissionId
        {
            get { return m_MissionId; }
        }

        public int Param0
        {
            get { return m_Param0; }
            set { m_Param0 = value; }
        }

        public int Param1
        {
            get { return m_Param1; }
            set { m_Param1 = value; }
        }

        /// <summary>
        /// The progress as the mission screen shows it.
        /// </summary>
        public string Progress
        {
            get { return m_Param0 + "/" + m_Param1; }
            // Read back in the "done/total" form the getter writes; other text throws.
            set { string[] parts = value.Split('/'); m_Param0 = int.Parse(parts[0]); m_Param1 = int.Parse(parts[1]); }
        }

        private int m_MissionId;
        private int m_Param0;
        private int m_Param1;
    }
}
