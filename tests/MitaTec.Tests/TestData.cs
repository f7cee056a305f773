using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace MitaTec.Tests
{
    internal static class TestData
    {
        /// <summary>
        /// The Data/ folder the build copies beside the tests (or the nearest one above them).
        /// </summary>
        public static string Folder()
        {
            string dir = AppContext.BaseDirectory;
            while (null != dir)
            {
                string data = Path.Combine(dir, "Data");
                if (Directory.Exists(Path.Combine(data, "Config")))
                {
                    return data;
                }
                dir = Path.GetDirectoryName(dir);
            }
            throw new DirectoryNotFoundException("Data");
        }
        /// <summary>
        /// The world as the start leaves it (tables from Data/, Init), with a role of hero 1 logged in.
        /// </summary>
        public static WorldSystem StartWorld(RoleInfo role)
        {
            HomePath.CurHomePath = Folder();
            WorldSystem world = WorldSystem.Instance;
            world.LoadConfigData();
            world.Init();
            role.HeroId = 1;
            LobbyClient.Instance.CurrentRole = role;
            return world;
        }

        /// <summary>
        /// A loopback port that was free a moment ago.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
        /// <summary>
        /// Forgets the resource paths ResLoadHelper worked out once from the engine's paths and the client version
        /// (a test that sets other paths gets its own).
        /// </summary>
        public static void ResetResPaths()
        {
            foreach (var field in typeof(ResLoadHelper).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static))
            {
                if (field.FieldType == typeof(string) && (field.Name.EndsWith("Abs") || field.Name == "s_StreamingAssetsPath"))
                    field.SetValue(null, string.Empty);
            }
        }
        /// <summary>
        /// Runs engine frames (with a short sleep for sockets and servers) until done or maxFrames ran.
        /// </summary>
        public static bool RunFramesUntil(int maxFrames, Func<bool> done)
        {
            for (int i = 0; i < maxFrames && !done(); ++i)
            {
                UnityEngine.EngineLoop.RunFrame(0.02f);
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }
    }
}
