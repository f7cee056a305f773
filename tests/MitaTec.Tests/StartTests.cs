/*
 * Drives GameLogic through its start on a GfxGameRoot object under the test engine loop, one
 * scenario per test. The scenarios cover the cross-thread event queues, the world's scene change
 * and pause, and device settings saved to PlayerPrefs. They also cover scene loading through the
 * resource update, analytics events reaching the Android bridge, and the city's level and preload.
 * The last tests drive the server list and account flows through LobbyTests.RunStart. The first
 * six tests begin with EngineLoop.Reset and put back, in finally, the static paths, hooks and
 * singletons they changed, since the whole Engine collection shares them.
 */
using System.Collections.Generic;
using System.IO;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// The Engine collection keeps xUnit from running these tests in parallel with others in the
    /// same collection, because they share static engine state.
    /// </summary>
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void GameLogicOnGfxGameRootDeliversBothSidesEventsEachFrame()
        {
            EngineLoop.Reset();
            GameObject root = new GameObject("GfxGameRoot");
            root.AddComponent<GameLogic>();
            // Adding GameLogic alone is enough for CoroutineProxy.Instance to resolve to this
            // root's object, and this holds before any frame has run.
            Assert.Same(root, CoroutineProxy.Instance.gameObject);

            string toLogic = null;
            string toGfx = null;
            // Each Subscribe returns a receipt that Unsubscribe needs; finally removes both, so
            // handlers writing to this test's locals cannot fire during later tests.
            object s1 = GfxForLogicThread.EventForLogic.Subscribe<string>("test_to_logic", "test", v => toLogic = v);
            object s2 = LogicForGfxThread.EventForGfx.Subscribe<string>("test_to_gfx", "test", v => toGfx = v);
            try
            {
                // Each side publishes into the other's queue: the UI side's call reaches the
                // EventForLogic subscriber, and the logic side's call reaches the EventForGfx
                // subscriber.
                LogicForGfxThread.PublishLogicEvent("test_to_logic", "test", "from ui");
                GfxForLogicThread.PublishGfxEvent("test_to_gfx", "test", "from logic");
                Assert.Null(toLogic);                  // queued until a frame runs
                // A single RunFrame drains both queues, so both values are present after it.
                EngineLoop.RunFrame(0.033f);
                Assert.Equal("from ui", toLogic);
                Assert.Equal("from logic", toGfx);
            }
            finally
            {
                GfxForLogicThread.EventForLogic.Unsubscribe(s1);
                LogicForGfxThread.EventForGfx.Unsubscribe(s2);
            }
        }

        [Fact]
        public void TheWorldStartedByGameLogicIsUpdatedEachFrameUnlessTheLogicForegroundIsPaused()
        {
            EngineLoop.Reset();
            // The data path is saved and pointed at the test data so that Start loads the tables
            // from there; finally restores it.
            string dataPath = Application.dataPath;
            Application.dataPath = TestData.Folder();
            RoleInfo role = new RoleInfo();
            // HeroId 2 is what the new local user's link id must equal after the scene change.
            role.HeroId = 2;
            // Clearing the provider makes the wait below depend on this start loading scene 1
            // again.
            SceneConfigProvider.Instance.Clear();
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                // Start checks the resource version, then loads the tables and starts the world
                Assert.True(TestData.RunFramesUntil(300, () => null != SceneConfigProvider.Instance.GetSceneConfigById(1)));

                // The lobby's entry to the main city.
                LobbyClient.Instance.CurrentRole = role;
                // The user info before the change; once the world applies the change it is
                // replaced by a new object.
                UserInfo old = WorldSystem.Instance.GetLocalUserInfo();
                Assert.True(WorldSystem.Instance.ChangeScene(1, true));
                // While the logic foreground is paused, frames run but the world does not apply
                // the change, so the old user info is still current after three frames.
                GameControler.PauseLogicForeground(true);
                RunFrames(3);
                Assert.Same(old, WorldSystem.Instance.GetLocalUserInfo());
                GameControler.PauseLogicForeground(false);
                // After unpausing, three more frames let the world apply the change; the new user
                // takes the role's hero id as its link id.
                RunFrames(3);
                UserInfo me = WorldSystem.Instance.GetLocalUserInfo();
                Assert.NotNull(me);
                Assert.NotSame(old, me);
                Assert.Equal(2, me.GetLinkId());
            }
            finally
            {
                // Unpausing again in finally keeps a failed assertion from leaving later tests
                // with a paused world.
                GameControler.PauseLogicForeground(false);
                LobbyClient.Instance.CurrentRole = null;
                Application.dataPath = dataPath;
            }
        }

        /// <summary>
        /// Each frame is preceded by a 45 ms sleep and given a 0.045 s delta, both above the
        /// world's interval, so every frame is eligible for a world pass and three calls give three
        /// passes.
        /// </summary>
        private static void RunFrames(int count)
        {
            // The world runs at most one pass per 40 ms of real time.
            for (int i = 0; i < count; ++i)
            {
                System.Threading.Thread.Sleep(45);
                EngineLoop.RunFrame(0.045f);
            }
        }

        [Fact]
        public void SettingsFromTheDeviceConfigAreReadBackOnTheNextStart()
        {
            EngineLoop.Reset();
            // A fresh temporary folder per run keeps a PlayerPrefs.json from an earlier run from
            // being read back.
            string dir = Path.Combine(Path.GetTempPath(), "mitatec-start-" + System.Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = dir;
            try
            {
                // The device-config values are stored first; the in-memory settings are then
                // overwritten with different ones, so only a read-back during Start can restore
                // them.
                GameLogic.InitSettingsByConfig(new MobilesSettings
                {
                    m_Music = false, m_SoundEffect = true, m_Pattern = (int)GlobalVariables.SettingPattern.High,
                    m_SceneDetail = 1, m_TransParentsLv = 1, m_FrameLv = 1, m_DisPlayLv = 1, m_PlayerNumPercent = 0.25f,
                });
                GlobalVariables gv = GlobalVariables.Instance;
                gv.IsMusicOpen = true;
                gv.Pattern = GlobalVariables.SettingPattern.Mid;
                // As the assertions below show, m_FrameLv 1 from the config comes back as
                // SettingLevel.Low, replacing the High set here.
                gv.FrameLv = GlobalVariables.SettingLevel.High;
                gv.PlayerNumPercent = 0.5f;

                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                EngineLoop.RunFrame(0.033f);           // Start reads the settings back

                // The settings were persisted as PlayerPrefs.json under the persistent data path.
                Assert.True(File.Exists(Path.Combine(dir, "PlayerPrefs.json")));
                Assert.False(gv.IsMusicOpen);
                Assert.Equal(GlobalVariables.SettingPattern.High, gv.Pattern);
                Assert.Equal(GlobalVariables.SettingLevel.Low, gv.FrameLv);
                Assert.Equal(0.25f, gv.PlayerNumPercent);
            }
            finally
            {
                // The prefs are cleared, the default settings listed below are stored, and the
                // prefs are cleared again, all before the temporary folder is deleted.
                PlayerPrefs.DeleteAll();
                GameLogic.InitSettingsByConfig(new MobilesSettings
                {
                    m_Music = true, m_SoundEffect = true, m_ScreenLight = true, m_DamageNum = true, m_HeadMsg = true, m_SkillEffect = true,
                    m_Fog = true, m_NewBieGuid = true, m_PlayerNumPercent = 0.5f, m_Pattern = (int)GlobalVariables.SettingPattern.Mid,
                    m_SceneDetail = 2, m_TransParentsLv = 2, m_FrameLv = 3, m_DisPlayLv = 3,
                });
                PlayerPrefs.DeleteAll();
                // persistentDataPath is unset before its folder is deleted.
                Application.persistentDataPath = null;
                Directory.Delete(dir, true);
            }
        }
        [Fact]
        public void ASceneLoadedThroughTheResourceUpdateReplacesTheOldSceneButNotGfxGameRoot()
        {
            EngineLoop.Reset();
            // A temporary scenes folder holds one JSON scene, Loading, whose roots become objects
            // when it loads; here that is LoadingUI with a child Bar.
            string dir = Path.Combine(Path.GetTempPath(), "mitatec-scenes-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Loading.json"), "{ \"roots\": [ { \"name\": \"LoadingUI\", \"children\": [ { \"name\": \"Bar\" } ] } ] }");
            // EngineLoop reads scene files from ScenesPath; finally sets it back to null.
            EngineLoop.ScenesPath = dir;
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                // An object that exists before the load stands for the current scene, and the load
                // must destroy it.
                GameObject oldScene = new GameObject("MainCity");
                EngineLoop.RunFrame(0.033f);           // Start plugs the resource update's loaders in

                ResAsyncInfo info = ResUpdateHandler.LoadLevelAsync("Loading");
                Assert.NotNull(info);
                // Runs up to 10 frames of 0.033 s until the async load reports done.
                Assert.True(EngineLoop.RunFramesUntil(() => info.IsDone, 10, 0.033f));

                Assert.Equal("Loading", Application.loadedLevelName);
                Assert.NotNull(GameObject.Find("LoadingUI/Bar"));
                // A destroyed Unity object converts to false, so these two lines check that the
                // old scene object is gone and that the root survived.
                Assert.False(oldScene);
                Assert.True(root);
                Assert.Same(root, CoroutineProxy.Instance.gameObject);
            }
            finally
            {
                EngineLoop.ScenesPath = null;
                Directory.Delete(dir, true);
            }
        }
        [Fact]
        public void GameEventsWaitForTheSdkToBeReadyThenReachTheAndroidSdk()
        {
            EngineLoop.Reset();
            List<string> calls = new List<string>();
            // The hook records each static Java call as the method name followed by its
            // comma-joined arguments, and returns null as the call's result.
            AndroidJavaBridge.OnCallStatic = (cls, method, args, ret) =>
            {
                calls.Add(method + ":" + string.Join(",", args));
                return null;
            };
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                root.AddComponent<PRIBEVIAConnector>();
                EngineLoop.RunFrame(0.033f);           // the connector's Start creates the Android wrapper and starts the SDK
                // Start has already made calls to create the wrapper and start the SDK; they are
                // cleared so the next checks see only event calls.
                Assert.NotEmpty(calls);

                calls.Clear();
                // With CanPush false, Record holds the event instead of calling the bridge.
                NormLog.Instance.CanPush = false;
                NormLog.Instance.Record(GameEventCode.PlayerCG);
                Assert.Empty(calls);                    // held until the SDK says it can take events
                // BeginPushGameevent releases the held events, so PlayerCG goes out before the
                // CheckUpdate recorded after it; only the last two calls are compared.
                GameLogic.BeginPushGameevent();
                NormLog.Instance.Record(GameEventCode.CheckUpdate);
                // (after the start's own stages held so far)
                Assert.Equal(new[] { "jniCall:mbiGameEvent," + (int)GameEventCode.PlayerCG, "jniCall:mbiGameEvent," + (int)GameEventCode.CheckUpdate }, calls.GetRange(calls.Count - 2, 2));
            }
            finally
            {
                AndroidJavaBridge.OnCallStatic = null;
                // CanPush is left false so that events in later tests are held again.
                NormLog.Instance.CanPush = false;
            }
        }

        [Fact]
        public void TheCitysLevelIsLoadedAndPreloadedWhenTheCitysWindowsOpen()
        {
            EngineLoop.Reset();
            string dataPath = Application.dataPath;
            Application.dataPath = TestData.Folder();
            // Windows from earlier tests are unloaded so the visibility wait below reflects only
            // this city.
            UIManager.Instance.UnLoadAllWindow();
            SceneConfigProvider.Instance.Clear();
            try
            {
                new GameObject("GfxGameRoot").AddComponent<GameLogic>();
                Assert.True(TestData.RunFramesUntil(300, () => null != SceneConfigProvider.Instance.GetSceneConfigById(1)));
                LobbyClient.Instance.CurrentRole = new RoleInfo { HeroId = 2 };
                Assert.True(WorldSystem.Instance.ChangeScene(1, true));
                // MainCityBtnsPanel becoming visible marks the city as entered, within up to 300
                // frames.
                Assert.True(TestData.RunFramesUntil(300, () => UIManager.Instance.IsWindowVisible("MainCityBtnsPanel")));

                // the level the city's config names (Config/1_scene.xml), from Data/Scenes/1_scene.json
                Assert.Equal("1_scene", Application.loadedLevelName);
                Assert.NotNull(GameObject.Find("MainCity/Ground"));
                // StaticResCacheData's rows for the city were preloaded
                var shared = (System.Collections.IDictionary)typeof(ResourceSystem).GetField("s_SharedResources", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                // UI/Setting being a key shows that the city's preload rows were loaded.
                Assert.True(shared.Contains("UI/Setting"));
            }
            finally
            {
                UIManager.Instance.UnLoadAllWindow();
                LobbyClient.Instance.CurrentRole = null;
                Application.dataPath = dataPath;
            }
        }

        [Fact]
        public void TheServerPickedInTheServerListIsTheOneLoggedInTo()
        {
            // The first entry's URL gets this free port, while the second entry's URL keeps a {0}
            // placeholder for RunStart to fill.
            int closed = TestData.FreePort();
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                // 10000 is the bound LobbyTests.Frames waits for the server select window.
                Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("UIServerSelect"), 10000));
                Transform window = UIManager.Instance.GetWindowGoByName("UIServerSelect").transform;
                // the area of servers 1--2, then the second server
                UICamera.Notify(window.Find("contents/1").gameObject, "OnClick", null);
                // The label check confirms that servers/2 is the entry named second before it is
                // clicked.
                Assert.Equal("second", window.Find("servers/2/Name").GetComponent<UILabel>().text);
                UICamera.Notify(window.Find("servers/2").gameObject, "OnClick", null);
                // only the second server's lobby is there
                Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
            }, "[Server]\nId=1\nName=first\nUrl=ws://127.0.0.1:" + closed + "/\n[Server2]\nId=2\nName=second\nUrl=ws://127.0.0.1:{0}/\n");
        }

        [Fact]
        public void AnEmptyServerListIsToldOnTheServerSelect()
        {
            // An empty server list text is passed, so the tip must name the server list URL and no
            // lobby connection is made.
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("UIServerSelect"), 10000));
                UILabel tip = UIManager.Instance.GetWindowGoByName("UIServerSelect").transform.Find("Tip").GetComponent<UILabel>();
                Assert.Contains(GameConfig.s_ServerListUrl, tip.text);
                Assert.False(lobby.IsConnected);
            }, "");
        }

        [Fact]
        public void SwitchingAccountInTheSettingsReturnsToLoginAndLogsInWithTheOtherAccount()
        {
            try
            {
                LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
                {
                    Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                    // The first account is kept so the wait below can tell when a different
                    // account has logged in.
                    string first = LobbyClient.Instance.AccountInfo.Account;
                    UIManager.Instance.ShowWindowByName("Setting");                 // the city's setting button
                    GameObject switchId = UIManager.Instance.GetWindowGoByName("Setting").transform.Find("DynamicBtnDock/SwitchId").gameObject;
                    Assert.True(LobbyTests.Frames(() => switchId.activeInHierarchy, 2000));     // the screen lays its buttons out
                    UICamera.Notify(switchId, "OnClick", null);
                    // the confirm dialog asks; its confirm button (the first shown) answers yes
                    Assert.True(UIManager.Instance.IsWindowVisible("Dialog"));
                    SceneWindowTests.Click(UIManager.Instance.GetWindowGoByName("Dialog"), "Button1");
                    Assert.True(LobbyTests.Frames(() => LobbyTests.InCity() && LobbyClient.Instance.AccountInfo.Account != first, 20000));
                    // The new account must be the one PlatformSdk reports after the switch.
                    Assert.Equal(PlatformSdk.AccountId, LobbyClient.Instance.AccountInfo.Account);
                });
            }
            finally
            {
                // Switching changes PlatformSdk.AccountIndex, so finally puts it back to 0 for
                // later tests.
                PlatformSdk.AccountIndex = 0;
            }
        }

        [Fact]
        public void TheStartsStagesReachTheSdksAnalyticsInOrder()
        {
            // PlatformSdk.Calls is locked on every access because it is written while frames run;
            // clearing it first drops calls from earlier tests.
            lock (PlatformSdk.Calls) PlatformSdk.Calls.Clear();
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                List<string> calls = null;
                Assert.True(LobbyTests.Frames(() =>
                {
                    // A copy is taken under the lock, so the order check below works on a stable
                    // snapshot.
                    lock (PlatformSdk.Calls) calls = new List<string>(PlatformSdk.Calls);
                    return LobbyTests.InCity() && calls.Contains("mbiGameEvent " + (int)GameEventCode.EnterCity);
                }, 20000));
                GameEventCode[] funnel = { GameEventCode.GameStart, GameEventCode.CheckUpdate, GameEventCode.CheckResult, GameEventCode.ServerList,
                    GameEventCode.StartLogin, GameEventCode.EndLogin, GameEventCode.VerifyToken, GameEventCode.CreateHero, GameEventCode.CreateResult, GameEventCode.EnterCity };
                // Each search starts at the previous match, so each code must occur at or after
                // the one before it, with other calls allowed in between.
                int at = 0;
                foreach (GameEventCode code in funnel)
                {
                    at = calls.IndexOf("mbiGameEvent " + (int)code, at);
                    Assert.True(at >= 0, code + " not in order");
                }
                // The login is also reported, carrying the account as JSON.
                Assert.Contains("talkingLogin {\"account\":\"" + PlatformSdk.AccountId + "\"}", calls);
            });
        }
    }
}
