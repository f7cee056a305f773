using System;

namespace MitaTec
{
    /// <summary>
    /// An arena challenge: challenger, target, who won and when it ended.
    /// </summary>
    public class ChallengeInfo
    {
        public ChallengeEntityInfo Challenger;
        public ChallengeEntityInfo Target;
        public bool IsChallengerSuccess;
        public DateTime ChallengeBeginTime;
        public DateTime ChallengeEndTime;
    }
}
