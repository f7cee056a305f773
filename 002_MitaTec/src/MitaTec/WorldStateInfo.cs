namespace MitaTec
{
    /// <summary>
    /// Timing of one WorldSystem.Update pass: each field holds the microseconds TimeSnapshot
    /// measured for one stage, in the order Update runs them.
    /// </summary>
    public class WorldStateInfo
    {
        // Scene setup and the wait for the scene to be entered.
        public long UTRgYZRnqn;
        // The view manager.
        public long NVvg6UEtU9;
        public long CsjgjqtXiJ;
        public long MoygJLVAwK;
        // The spatial system.
        public long wH8g9LJ2R0;
        // AI and the character ticks.
        public long frRgqjPuEx;
        // The impacts.
        public long smSgUnmgKI;
        // Road, follow and camera checks.
        public long UQ9geUYBs9;
        // The scene-kind ticks and the stories.
        public long fdqgLa9MjH;
        // The scene logic.
        public long Ewygn8Gjhc;
        // The AI state machine (TickStateMachine).
        public long m_LastCheckPointTime;

        /// <summary>
        /// The total time of a pass followed by its stage times, for the slow-pass log line.
        /// </summary>
        public string N6Mg2pHK8H(long totalElapse)
        {
            return string.Format("{0} ({1} {2} {3} {4} {5} {6} {7} {8} {9} {10} ai:{11})", totalElapse,
                UTRgYZRnqn, NVvg6UEtU9, CsjgjqtXiJ, MoygJLVAwK, wH8g9LJ2R0, frRgqjPuEx, smSgUnmgKI,
                UQ9geUYBs9, fdqgLa9MjH, Ewygn8Gjhc, m_LastCheckPointTime);
        }
    }
}
