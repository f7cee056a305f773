// Stand-in for the Unity engine: input devices, screen and keyboard. No device is attached: nothing is pressed or touched unless a test says so.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Stands in for Unity's input, screen and device classes. Key state comes only from
    /// SimulateKeyDown and SimulateKeyUp, which fill three key sets that the key getters read. Most
    /// other device queries return a fixed empty, zero or false value. Screen keeps whatever size
    /// is set, and the keyboard and movie calls only record their arguments.
    /// </summary>
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    public partial struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public sealed partial class Input
    {
        private static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_KeysHeld = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_KeysUp = new HashSet<KeyCode>();
        private static int s_KeyFrame = -1;

        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool imeIsSelected { get { return false; } }
        public static string inputString { get { return string.Empty; } }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static int touchCount { get { return 0; } }

        public static Touch GetTouch(int index)
        {
            throw new UnityException("Index out of bounds.");
        }

        // A test presses a key for the coming frame.
        public static void SimulateKeyDown(KeyCode key)
        {
            s_KeyFrame = Time.frameCount + 1;
            s_KeysDown.Add(key);
            s_KeysHeld.Add(key);
        }

        public static void SimulateKeyUp(KeyCode key)
        {
            s_KeyFrame = Time.frameCount + 1;
            s_KeysHeld.Remove(key);
            s_KeysUp.Add(key);
        }

        /// <summary>
        /// Pressed and released keys stay reported until the frame count passes s_KeyFrame, so a
        /// key simulated during frame 5 reads as down in frames 5 and 6, whereas Unity reports a
        /// press for one frame only. The held set is cleared only by SimulateKeyUp.
        /// </summary>
        private static void Expire()
        {
            if (Time.frameCount > s_KeyFrame)
            {
                s_KeysDown.Clear();
                s_KeysUp.Clear();
            }
        }

        public static bool GetKeyDown(KeyCode key) { Expire(); return s_KeysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { Expire(); return s_KeysUp.Contains(key); }
        public static bool GetKey(KeyCode key) { return s_KeysHeld.Contains(key); }
        /// <summary>
        /// Key, axis and button names are ignored, and simulated keys are not consulted. Unity
        /// throws an ArgumentException for a name it does not know, which never happens here.
        /// </summary>
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKey(string name) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }

        public static bool anyKey { get { return s_KeysHeld.Count > 0; } }
        public static bool anyKeyDown { get { Expire(); return s_KeysDown.Count > 0; } }
    }

    public sealed partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
        Landscape = 3,
    }

    public enum DeviceOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        FaceUp = 5,
        FaceDown = 6,
    }

    public partial struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public sealed partial class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool fullScreen { get; set; } = true;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static bool showCursor { get; set; } = true;

        public static Resolution currentResolution
        {
            get { return new Resolution { width = width, height = height, refreshRate = 60 }; }
        }

        public static Resolution[] resolutions
        {
            get { return new[] { currentResolution }; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            SetResolution(width, height, fullscreen);
        }
    }

    public enum TouchScreenKeyboardType
    {
        Default = 0,
        ASCIICapable = 1,
        NumbersAndPunctuation = 2,
        URL = 3,
        NumberPad = 4,
        PhonePad = 5,
        NamePhonePad = 6,
        EmailAddress = 7,
    }

    // The on-screen keyboard: opening one records it; nothing is shown, so it is never visible.
    public sealed partial class TouchScreenKeyboard
    {
        private TouchScreenKeyboard(string text, TouchScreenKeyboardType type)
        {
            this.text = text;
            this.type = type;
            active = true;
        }

        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get; set; }
        public bool wasCanceled { get; set; }
        public TouchScreenKeyboardType type { get; private set; }

        public static bool hideInput { get; set; }
        public static bool visible { get; set; }
        public static bool isSupported { get { return false; } }

        public static Rect area
        {
            get { return new Rect(0f, 0f, 0f, 0f); }
        }

        public static TouchScreenKeyboard Open(string text)
        {
            return new TouchScreenKeyboard(text, TouchScreenKeyboardType.Default);
        }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
        {
            return new TouchScreenKeyboard(text, keyboardType);
        }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection)
        {
            return new TouchScreenKeyboard(text, keyboardType);
        }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline)
        {
            return new TouchScreenKeyboard(text, keyboardType);
        }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure)
        {
            return new TouchScreenKeyboard(text, keyboardType);
        }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
        {
            return new TouchScreenKeyboard(text, keyboardType);
        }
    }

    public enum FullScreenMovieControlMode
    {
        Full = 0,
        Minimal = 1,
        CancelOnInput = 2,
        Hidden = 3,
    }

    public enum FullScreenMovieScalingMode
    {
        None = 0,
        AspectFit = 1,
        AspectFill = 2,
        Fill = 3,
    }

    // Device services: no movie is shown and nothing vibrates; a movie counts as played to its end.
    public sealed partial class Handheld
    {
        public static string LastMoviePath { get; private set; }

        public static bool PlayFullScreenMovie(string path)
        {
            return PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
        }

        public static bool PlayFullScreenMovie(string path, Color bgColor)
        {
            return PlayFullScreenMovie(path, bgColor, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
        }

        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return PlayFullScreenMovie(path, bgColor, controlMode, FullScreenMovieScalingMode.AspectFit);
        }

        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            LastMoviePath = path;
            Debug.Log("Handheld.PlayFullScreenMovie: " + path);
            return true;
        }

        public static void Vibrate()
        {
        }

        public static void StartActivityIndicator()
        {
        }

        public static void StopActivityIndicator()
        {
        }
    }
}
