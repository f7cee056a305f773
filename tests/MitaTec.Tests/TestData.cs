using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;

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
            NewProcess();
            HomePath.CurHomePath = Folder();
            WorldSystem world = WorldSystem.Instance;
            world.LoadConfigData();
            world.Init();
            role.HeroId = 1;
            LobbyClient.Instance.CurrentRole = role;
            return world;
        }

        /// <summary>
        /// The game's statics as a new process holds them before the start runs, whatever a test before left: no
        /// lobby connection, role or account, no windows or engine objects, the world in no scene (the last one let
        /// go as a change of scene lets it go, its player removed, no world story running or story value kept) and
        /// nothing queued for either side or the world.
        /// </summary>
        public static void NewProcess()
        {
            LobbyNetwork.LobbyNetworkSystem.Instance.Logout();
            LobbyClient.Instance.CurrentRole = null;
            LobbyClient.Instance.AccountInfo.Account = null;
            LobbyClient.Instance.AccountInfo.Players.Clear();
            UIManager.Instance.UnLoadAllWindow();
            WorldSystem world = WorldSystem.Instance;
            world.InitWorld();
            if (null != world.GetLocalUserInfo())
            {
                world.RemoveCharacter(world.PlayerSelfId);
            }
            FieldInfo scene = typeof(WorldSystem).GetField("m_RunningScene", BindingFlags.NonPublic | BindingFlags.Instance);
            if (null != world.GetRunningSceneLogicData())
            {
                world.GetRunningSceneLogicData().Release();
                scene.SetValue(world, null);
            }
            StorySystem.StoryManager.Instance.ShieldAllStory();
            StorySystem.StoryManager.Instance.GetGlobalVariables().Clear();
            EngineLoop.Reset();
            Empty(typeof(GfxForLogicThread).GetField("s_GfxActions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            Empty(LogicForGfxThread.LogicActionQueue);
            Empty(typeof(WorldSystem).GetField("m_DelayActionProcessor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(world));
        }

        // Drops what an action queue holds, unrun.
        private static void Empty(object queue)
        {
            FieldInfo actions = typeof(ClientConcurrentActionProcessor).GetField("m_Actions", BindingFlags.NonPublic | BindingFlags.Instance);
            actions.SetValue(queue, Activator.CreateInstance(actions.FieldType));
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
        /// Runs engine frames (with a short sleep for sockets and servers) until done, or until maxFrames ran and
        /// 20 s passed (the servers of a loaded machine answer late).
        /// </summary>
        public static bool RunFramesUntil(int maxFrames, Func<bool> done)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            for (int i = 0; !done() && (i < maxFrames || clock.ElapsedMilliseconds < 20000); ++i)
            {
                UnityEngine.EngineLoop.RunFrame(0.02f);
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }
    }
}
