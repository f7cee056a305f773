// Stand-in for the Unity engine (UnityEngine.Time): the clock advanced by EngineLoop.RunFrame.
namespace UnityEngine
{
    public sealed partial class Time
    {
        private static float s_Time;
        private static float s_UnscaledTime;
        private static float s_DeltaTime;
        private static float s_UnscaledDeltaTime;
        private static float s_TimeScale = 1f;
        private static float s_LevelLoadTime;
        private static int s_FrameCount;

        public static float time
        {
            get { return s_Time; }
        }

        public static float deltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float unscaledTime
        {
            get { return s_UnscaledTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_UnscaledDeltaTime; }
        }

        public static float smoothDeltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float maximumDeltaTime { get; set; } = 0.3333333f;

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        public static float timeSinceLevelLoad
        {
            get { return s_Time - s_LevelLoadTime; }
        }

        // Time since start that ignores timeScale. It advances with the frames run (the host runs them at real pace),
        // so a test that runs frames faster than real time sees the same clock as the game would.
        public static float realtimeSinceStartup
        {
            get { return s_UnscaledTime; }
        }

        internal static void BeginFrame(float deltaTime)
        {
            if (deltaTime < 0f)
                deltaTime = 0f;
            s_UnscaledDeltaTime = deltaTime;
            s_UnscaledTime += deltaTime;
            s_DeltaTime = deltaTime * s_TimeScale;
            s_Time += s_DeltaTime;
            ++s_FrameCount;
        }

        internal static void EndFrame()
        {
        }

        internal static void OnLevelLoaded()
        {
            s_LevelLoadTime = s_Time;
        }

        internal static void ResetClock()
        {
            s_Time = 0f;
            s_UnscaledTime = 0f;
            s_DeltaTime = 0f;
            s_UnscaledDeltaTime = 0f;
            s_TimeScale = 1f;
            s_LevelLoadTime = 0f;
        }
    }
}
