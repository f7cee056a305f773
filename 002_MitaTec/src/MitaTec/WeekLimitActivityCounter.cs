using System;

namespace MitaTec
{
    /// <summary>
    /// A weekly time-limited activity: its day (-1 for any), hours, and the circle that changes
    /// every mCircleChangeInterval milliseconds while it runs.
    /// </summary>
    public class WeekLimitActivityCounter : IWorldSystemFunc
    {
        public int mActivityId;
        public int mCircleId;
        public int mDayOfWeek = -1;
        public DateTime mBeginTime;
        public DateTime mEndTime;
        public long mCircleChangeInterval;
        public long mLastCircleTime;
    }
}
