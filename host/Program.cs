using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MitaTec;
using UnityEngine;

namespace MitaTec.Host
{
    // Plays Unity's part: sets the engine's paths, creates GfxGameRoot with the game's start component and runs frames
    // at 30 a second until the game quits or the frame count given on the command line runs out.
    //   MitaTec.Host [frames] [--fast] [--at FRAME:click:OBJECT] [--at FRAME:key:KEYCODE:FRAMES] [--at FRAME:press:OBJECT:FRAMES] [--at FRAME:drag:OBJECT:DX:DY:FRAMES[:TARGET]] ...
    // --fast runs the frames without waiting for real time. --at is the console user's input, before frame FRAME:
    // a click sent (UICamera.Notify "OnClick") to the active object of that name or path (as GameObject.Find takes
    // it, e.g. MainCityBtnsPanel/panel/Entrance-Bag), a key (a KeyCode name) held down for FRAMES frames, or NGUI's
    // touch (UICamera.Press, Drag, Release): held on such an object for FRAMES frames ("OnPress" true, then false), or a
    // drag: the object pressed, dragged by DX,DY pixels halfway through ("OnDragStart", "OnDrag") and released FRAMES
    // frames later ("OnDragEnd", "OnPress" false) over the object TARGET, which the drop reaches ("OnDrop"; without
    // TARGET nothing is under the finger).
    public static class Program
    {
        private const float c_FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            int maxFrames = -1;
            bool fast = false;
            List<KeyValuePair<int, Action<int>>> script = new List<KeyValuePair<int, Action<int>>>();
            for (int i = 0; i < args.Length; ++i)
            {
                int n;
                if (args[i] == "--fast")
                    fast = true;
                else if (int.TryParse(args[i], out n))
                    maxFrames = n;
                else if (args[i] != "--at" || i + 1 >= args.Length || !AddScripted(args[++i], script))
                {
                    Console.Error.WriteLine("usage: MitaTec.Host [frames] [--fast] [--at FRAME:click:OBJECT] [--at FRAME:key:KEYCODE:FRAMES] [--at FRAME:press:OBJECT:FRAMES] [--at FRAME:drag:OBJECT:DX:DY:FRAMES[:TARGET]]");
                    return 2;
                }
            }

            string home = AppContext.BaseDirectory;
            Application.dataPath = Path.Combine(home, "Data");
            Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(home, "persistent");
            Application.temporaryCachePath = Path.Combine(home, "cache");
            Directory.CreateDirectory(Application.persistentDataPath);
            Directory.CreateDirectory(Application.temporaryCachePath);

            // The device's platform SDK, which the game reaches through AndroidJavaClass.
            PlatformSdk.Install();

            GameObject root = new GameObject("GfxGameRoot");
            root.AddComponent<GameLogic>();
            root.AddComponent<PRIBEVIAConnector>();
            // The voice SDK's answers reach the chat voice on the same object.
            root.AddComponent<ChatVoice>();
            // The NGUI root that a Unity scene holds: windows open under its camera (UICamera.mainCamera).
            UnityEngine.Object.DontDestroyOnLoad(NGUITools.CreateUI(false));

            Stopwatch clock = Stopwatch.StartNew();
            int frame = 0;
            while (!EngineLoop.QuitRequested && (maxFrames < 0 || frame < maxFrames))
            {
                foreach (KeyValuePair<int, Action<int>> step in script)
                {
                    if (step.Key == frame)
                        step.Value(frame);
                }
                EngineLoop.RunFrame(c_FrameTime);
                ++frame;
                if (!fast)
                {
                    int wait = (int)(frame * c_FrameTime * 1000 - clock.ElapsedMilliseconds);
                    if (wait > 0)
                        Thread.Sleep(wait);
                }
            }
            if (!EngineLoop.QuitRequested)
                Application.Quit();
            EngineLoop.Reset();
            Console.WriteLine("MitaTec.Host: {0} frames, exit", frame);
            return 0;
        }

        // One --at: FRAME:click:OBJECT, FRAME:key:KEYCODE:FRAMES, FRAME:press:OBJECT:FRAMES or FRAME:drag:OBJECT:DX:DY:FRAMES[:TARGET].
        private static bool AddScripted(string spec, List<KeyValuePair<int, Action<int>>> script)
        {
            string[] parts = spec.Split(':');
            int at, frames;
            KeyCode key;
            if (parts.Length < 3 || !int.TryParse(parts[0], out at))
                return false;
            if (parts[1] == "click")
            {
                string name = string.Join(":", parts, 2, parts.Length - 2);
                script.Add(new KeyValuePair<int, Action<int>>(at, frame =>
                {
                    GameObject go = GameObject.Find(name);
                    Console.WriteLine("MitaTec.Host: frame {0}: click {1}{2}", frame, name, null == go ? ": no active object" : string.Empty);
                    if (null != go)
                        UICamera.Notify(go, "OnClick", null);
                }));
                return true;
            }
            int dx = 0, dy = 0;
            bool drag = parts[1] == "drag" && (parts.Length == 6 || parts.Length == 7) && int.TryParse(parts[3], out dx) && int.TryParse(parts[4], out dy);
            if ((drag || parts[1] == "press" && parts.Length == 4) && int.TryParse(parts[drag ? 5 : 3], out frames))
            {
                // a press comes up where it went down, a drag over its target
                string target = drag && parts.Length == 7 ? parts[6] : null;
                GameObject held = null;
                script.Add(new KeyValuePair<int, Action<int>>(at, frame =>
                {
                    held = GameObject.Find(parts[2]);
                    Console.WriteLine("MitaTec.Host: frame {0}: press {1}{2}", frame, parts[2], null == held ? ": no active object" : string.Empty);
                    if (null != held)
                        UICamera.Press(held);
                }));
                if (drag)
                {
                    script.Add(new KeyValuePair<int, Action<int>>(at + frames / 2, frame =>
                    {
                        Console.WriteLine("MitaTec.Host: frame {0}: drag {1} by {2},{3}", frame, parts[2], dx, dy);
                        if (null != held)
                            UICamera.Drag(new Vector2(dx, dy));
                    }));
                }
                script.Add(new KeyValuePair<int, Action<int>>(at + frames, frame =>
                {
                    GameObject over = !drag ? held : null != target ? GameObject.Find(target) : null;
                    Console.WriteLine("MitaTec.Host: frame {0}: release {1}{2}{3}", frame, parts[2], null != target ? " on " + target : string.Empty, null == over && (!drag || null != target) ? ": no active object" : string.Empty);
                    if (null != held)
                        UICamera.Release(over);
                }));
                return true;
            }
            if (parts[1] != "key" || parts.Length != 4 || !Enum.TryParse(parts[2], true, out key) || !int.TryParse(parts[3], out frames))
                return false;
            script.Add(new KeyValuePair<int, Action<int>>(at, frame =>
            {
                Console.WriteLine("MitaTec.Host: frame {0}: key {1} down", frame, key);
                Input.SimulateKeyDown(key);
            }));
            script.Add(new KeyValuePair<int, Action<int>>(at + frames, frame =>
            {
                Console.WriteLine("MitaTec.Host: frame {0}: key {1} up", frame, key);
                Input.SimulateKeyUp(key);
            }));
            return true;
        }
    }
}
