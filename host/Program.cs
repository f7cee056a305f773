using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MitaTec;
using UnityEngine;

namespace MitaTec.Host
{
    // Plays Unity's part: sets the engine's paths, creates GfxGameRoot with the game's start component and runs frames
    // at 30 a second until the game quits or the frame count given on the command line runs out.
    //   MitaTec.Host [frames] [--fast]
    // --fast runs the frames without waiting for real time.
    public static class Program
    {
        private const float c_FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            int maxFrames = -1;
            bool fast = false;
            foreach (string a in args)
            {
                int n;
                if (a == "--fast")
                    fast = true;
                else if (int.TryParse(a, out n))
                    maxFrames = n;
                else
                {
                    Console.Error.WriteLine("usage: MitaTec.Host [frames] [--fast]");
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

            Stopwatch clock = Stopwatch.StartNew();
            int frame = 0;
            while (!EngineLoop.QuitRequested && (maxFrames < 0 || frame < maxFrames))
            {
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
    }
}
