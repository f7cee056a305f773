using System;

namespace MitaTec
{
    /// <summary>
    /// A scrolling notice: on which week day and hours it runs, how often and how many times.
    /// </summary>
    public class ScrollMessageInfo : IWorldSystemFunc
    {
        public int m_Week;
        public DateTime m_StartTime;
        public DateTime m_EndTime;
        public long m_Interval;
        public string m_Message = "";
        public int m_Count;
        public long m_LastTime;
    }
}
