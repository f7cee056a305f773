// Stand-in for the Unity engine (UnityEngine.Application): paths (set by the host), platform, quitting, log callbacks.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        XBOX360 = 10,
        PS3 = 9,
        Android = 11,
        NaCl = 12,
        LinuxPlayer = 13,
        FlashPlayer = 15,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        MetroPlayerX86 = 18,
        MetroPlayerX64 = 19,
        MetroPlayerARM = 20,
        WP8Player = 21,
        BB10Player = 22,
        TizenPlayer = 23,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum SystemLanguage
    {
        Chinese = 6,
        English = 10,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42,
    }

    public sealed partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static string s_DataPath;
        private static string s_PersistentDataPath;
        private static string s_StreamingAssetsPath;
        private static string s_TemporaryCachePath;
        private static LogCallback s_LogCallback;

        // The host (or a test) sets the paths; by default they lie beside the program.
        public static string dataPath
        {
            get { return s_DataPath ?? Path.Combine(AppContext.BaseDirectory, "Data"); }
            set { s_DataPath = value; }
        }

        public static string persistentDataPath
        {
            get { return s_PersistentDataPath ?? Path.Combine(AppContext.BaseDirectory, "persistent"); }
            set { s_PersistentDataPath = value; }
        }

        public static string streamingAssetsPath
        {
            get { return s_StreamingAssetsPath ?? Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
            set { s_StreamingAssetsPath = value; }
        }

        public static string temporaryCachePath
        {
            get { return s_TemporaryCachePath ?? Path.Combine(Path.GetTempPath(), "MitaTec"); }
            set { s_TemporaryCachePath = value; }
        }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static bool isPlaying
        {
            // This is always true, even when platform names an editor, unlike Unity, which answers
            // false in the editor outside play mode.
            get { return true; }
        }

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; }
        }

        public static bool isMobilePlatform
        {
            get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
        }

        public static bool isWebPlayer
        {
            // This is false even for the web player platforms, unlike Unity.
            get { return false; }
        }

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;

        public static string version { get; set; } = "1.0.0";

        public static string unityVersion
        {
            get { return "4.6.0f1"; }
        }

        public static string bundleIdentifier { get; set; } = "com.mitatec.client";

        public static int targetFrameRate { get; set; } = -1;

        public static bool runInBackground { get; set; }

        public static int loadedLevel { get; internal set; }

        public static string loadedLevelName { get; internal set; } = string.Empty;

        public static bool isLoadingLevel { get; internal set; }

        // The URLs asked for (no browser here).
        public static string LastOpenedURL { get; private set; }

        public static void OpenURL(string url)
        {
            LastOpenedURL = url;
            Debug.Log("Application.OpenURL: " + url);
        }

        // The scene changes at the end of the frame; see EngineLoop.ScenesPath.
        public static void LoadLevel(string name)
        {
            EngineLoop.QueueLevel(name, false);
        }

        public static void LoadLevel(int index)
        {
            string name = EngineLoop.SceneNameAt(index);
            if (name == null)
            {
                Debug.LogError("Application.LoadLevel: no level at index " + index);
                return;
            }
            EngineLoop.QueueLevel(name, false);
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            return EngineLoop.QueueLevel(levelName, false);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            return EngineLoop.QueueLevel(EngineLoop.SceneNameAt(index) ?? index.ToString(), false);
        }

        public static void LoadLevelAdditive(string name)
        {
            EngineLoop.QueueLevel(name, true);
        }

        public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
        {
            return EngineLoop.QueueLevel(levelName, true);
        }

        public static void Quit()
        {
            EngineLoop.RequestQuit();
        }

        public static void RegisterLogCallback(LogCallback handler)
        {
            s_LogCallback = handler;
        }

        public static void RegisterLogCallbackThreaded(LogCallback handler)
        {
            s_LogCallback = handler;
        }

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = s_LogCallback;
            if (cb != null)
                cb(condition, stackTrace, type);
            LogCallback ev = logMessageReceived;
            if (ev != null)
                ev(condition, stackTrace, type);
        }
    }
}
