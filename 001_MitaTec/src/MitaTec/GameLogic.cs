/*
 * Boots the client as a component that survives scene loads. Awake wires logging and the home
 * path, and Start restores saved settings and launches UpdateThenStart. That coroutine runs in
 * strict order: GameConfig loading, resource update, StartWorld, then server-list fetch, server
 * selection and lobby login. Lobby events subscribed in Start drive the nickname requests, role
 * creation and role entry that follow login. Static fields hold SDK state, the device name and a
 * restart flag that outside callers set and the next Update consumes. Scene-loading events from
 * the logic side reach LoadSceneLevel, which loads and preloads the level before calling the UI
 * hook.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 游戏的启动组件，挂在GfxGameRoot上（CoroutineProxy与SDK回调都找这个对象）。
    /// 启动时设置数据根目录、读入本机设置，之后每帧先执行逻辑层放给表现层的事件与动作，再执行表现层放给逻辑层的，
    /// 逻辑前台没有暂停时再推进逻辑层。SDK与界面经这里的静态方法通知初始化完成、设备名与重新开始。
    /// </summary>
    public class GameLogic : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; OnDestroy clears it only while it still points at this component. The
        /// ReturnToLogin handler and LoadSceneLevel both check it before acting.
        /// </summary>
        private static GameLogic s_Instance;
        /// <summary>
        /// Only ever changes from false to true, through OnInitSDKOver; repeated calls are ignored
        /// and log nothing.
        /// </summary>
        private static bool s_IsInitSDKOver = false;
        private static string s_DeviceName = string.Empty;
        /// <summary>
        /// Any caller can set this through RestartLocgic. The next Update reads and clears it, so
        /// several requests within one frame produce a single Restart.
        /// </summary>
        private static bool s_IsNeedRestart = false;
        // 正在加载（或已加载）的场景关卡，与关卡加载完后的钩子
        private string m_LoadingLevelName = string.Empty;
        /// <summary>
        /// StartWorld sets this to the UI manager's handler. If StartWorld throws before that point
        /// it stays null, and loaded levels then get no follow-up call.
        /// </summary>
        private AfterLoadSceneDelegation m_AfterLoadScene = null;
        /// <summary>
        /// Subscription token returned in StartWorld, kept so that OnDestroy can unsubscribe the
        /// scene-loading handler.
        /// </summary>
        private object m_SceneLoadingSub = null;
        /// <summary>
        /// Until StartWorld sets this, Update skips WorldSystem.Update, so the world is not
        /// advanced while the resource update is still running.
        /// </summary>
        private bool m_IsWorldStarted = false;

        public static GameLogic Instance
        {
            get { return s_Instance; }
        }
        public static bool IsInitSDKOver
        {
            get { return s_IsInitSDKOver; }
        }
        public static string DeviceName
        {
            get { return s_DeviceName; }
        }

        /// <summary>
        /// 平台SDK初始化（含应用更新检查）完成。
        /// </summary>
        public static void OnInitSDKOver()
        {
            if (!s_IsInitSDKOver) {
                s_IsInitSDKOver = true;
                LogSystem.Info("GameLogic.OnInitSDKOver");
            }
        }
        /// <summary>
        /// 平台的游戏事件统计已就绪：之后记录的游戏事件发给平台，之前记下的随下一次记录一起发出。
        /// </summary>
        public static void BeginPushGameevent()
        {
            NormLog.Instance.CanPush = true;
            LogSystem.Info("GameLogic.BeginPushGameevent");
        }
        public static void SetDeviceName(string name)
        {
            // A null name is stored as empty, so later logging and SetLoginInfo receive a non-null
            // string.
            s_DeviceName = name ?? string.Empty;
        }
        /// <summary>
        /// 重新开始（返回登录、切换账号）：下一帧在表现层的Tick上执行。
        /// </summary>
        public static void RestartLocgic()
        {
            s_IsNeedRestart = true;
        }
        /// <summary>
        /// 按机型配置设置画面与声音选项，并记到本机设置里（与设置界面写的键相同），下次启动时读回。
        /// </summary>
        public static void InitSettingsByConfig(MobilesSettings settings)
        {
            // A null settings object changes nothing and writes nothing to PlayerPrefs.
            if (null == settings)
                return;
            GlobalVariables gv = GlobalVariables.Instance;
            gv.IsMusicOpen = settings.m_Music;
            gv.IsSoundEffectOpen = settings.m_SoundEffect;
            gv.IsScreenLightOpen = settings.m_ScreenLight;
            gv.IsDamageNumOpen = settings.m_DamageNum;
            gv.IsHeadMsgOpen = settings.m_HeadMsg;
            gv.IsSkillEffectOpen = settings.m_SkillEffect;
            gv.IsShieldTransParentOpen = settings.m_ShieldTransParent;
            gv.IsFogOpen = settings.m_Fog;
            gv.IsNewBieGuidOpen = settings.m_NewBieGuid;
            gv.PlayerNumPercent = settings.m_PlayerNumPercent;
            gv.Pattern = (GlobalVariables.SettingPattern)settings.m_Pattern;
            gv.SceneDetailLv = (GlobalVariables.SettingLevel)settings.m_SceneDetail;
            gv.TransParentsLv = (GlobalVariables.SettingLevel)settings.m_TransParentsLv;
            // FrameLv is capped at SettingLevel.High. A configured value above High's integer
            // value is stored as High; lower values pass through unchanged.
            gv.FrameLv = (GlobalVariables.SettingLevel)Math.Min(settings.m_FrameLv, (int)GlobalVariables.SettingLevel.High);
            gv.DisPlayLv = (GlobalVariables.SettingDisPlayLv)settings.m_DisPlayLv;
            // Saving right away means LoadSettings in the next Start reads these values back
            // instead of the defaults.
            SaveSettings();
        }

        private static void SaveSettings()
        {
            GlobalVariables gv = GlobalVariables.Instance;
            // Booleans are stored as 1 or 0 because PlayerPrefs has no bool type; LoadSettings
            // turns any non-zero value back into true.
            PlayerPrefs.SetInt("IsMusicOpen", gv.IsMusicOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsSoundEffectOpen", gv.IsSoundEffectOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsScreenLightOpen", gv.IsScreenLightOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsDamageNumOpen", gv.IsDamageNumOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsHeadMsgOpen", gv.IsHeadMsgOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsSkillEffectOpen", gv.IsSkillEffectOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsShieldTransParentOpen", gv.IsShieldTransParentOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsFogOpen", gv.IsFogOpen ? 1 : 0);
            PlayerPrefs.SetInt("IsNewBieGuidOpen", gv.IsNewBieGuidOpen ? 1 : 0);
            PlayerPrefs.SetFloat("PlayerNumPercent", gv.PlayerNumPercent);
            PlayerPrefs.SetInt("Pattern", (int)gv.Pattern);
            PlayerPrefs.SetInt("SceneDetailLv", (int)gv.SceneDetailLv);
            PlayerPrefs.SetInt("TransParentsLv", (int)gv.TransParentsLv);
            PlayerPrefs.SetInt("FrameLv", (int)gv.FrameLv);
            PlayerPrefs.SetInt("DisPlayLv", (int)gv.DisPlayLv);
        }

        /// <summary>
        /// 读回设置界面与机型配置记下的选项；没有记过的保持默认值。
        /// </summary>
        private static void LoadSettings()
        {
            GlobalVariables gv = GlobalVariables.Instance;
            // The current in-memory value is the fallback, so a key that was never written leaves
            // the default alone. Example: IsMusicOpen is true and no key is saved, so
            // GetInt(...,1) returns 1 and the value stays true.
            gv.IsMusicOpen = PlayerPrefs.GetInt("IsMusicOpen", gv.IsMusicOpen ? 1 : 0) != 0;
            gv.IsSoundEffectOpen = PlayerPrefs.GetInt("IsSoundEffectOpen", gv.IsSoundEffectOpen ? 1 : 0) != 0;
            gv.IsScreenLightOpen = PlayerPrefs.GetInt("IsScreenLightOpen", gv.IsScreenLightOpen ? 1 : 0) != 0;
            gv.IsDamageNumOpen = PlayerPrefs.GetInt("IsDamageNumOpen", gv.IsDamageNumOpen ? 1 : 0) != 0;
            gv.IsHeadMsgOpen = PlayerPrefs.GetInt("IsHeadMsgOpen", gv.IsHeadMsgOpen ? 1 : 0) != 0;
            gv.IsSkillEffectOpen = PlayerPrefs.GetInt("IsSkillEffectOpen", gv.IsSkillEffectOpen ? 1 : 0) != 0;
            gv.IsShieldTransParentOpen = PlayerPrefs.GetInt("IsShieldTransParentOpen", gv.IsShieldTransParentOpen ? 1 : 0) != 0;
            gv.IsFogOpen = PlayerPrefs.GetInt("IsFogOpen", gv.IsFogOpen ? 1 : 0) != 0;
            gv.IsNewBieGuidOpen = PlayerPrefs.GetInt("IsNewBieGuidOpen", gv.IsNewBieGuidOpen ? 1 : 0) != 0;
            gv.PlayerNumPercent = PlayerPrefs.GetFloat("PlayerNumPercent", gv.PlayerNumPercent);
            // 设置界面选“自定义”时记-1，这时各项各自记着，整体档位保持默认。
            int pattern = PlayerPrefs.GetInt("Pattern", (int)gv.Pattern);
            // Enum.IsDefined is what filters out the -1. Any other number that is not a defined
            // pattern is skipped in the same way.
            if (Enum.IsDefined(typeof(GlobalVariables.SettingPattern), pattern))
                gv.Pattern = (GlobalVariables.SettingPattern)pattern;
            // The level values are cast without an IsDefined check, so whatever integer was saved
            // is assigned as is.
            gv.SceneDetailLv = (GlobalVariables.SettingLevel)PlayerPrefs.GetInt("SceneDetailLv", (int)gv.SceneDetailLv);
            gv.TransParentsLv = (GlobalVariables.SettingLevel)PlayerPrefs.GetInt("TransParentsLv", (int)gv.TransParentsLv);
            gv.FrameLv = (GlobalVariables.SettingLevel)PlayerPrefs.GetInt("FrameLv", (int)gv.FrameLv);
            gv.DisPlayLv = (GlobalVariables.SettingDisPlayLv)PlayerPrefs.GetInt("DisPlayLv", (int)gv.DisPlayLv);
        }

        private static void OutputLog(Log_Type type, string msg)
        {
            // Errors and assertions both go to Debug.LogError; Info and any other type fall
            // through to Debug.Log.
            switch (type) {
                case Log_Type.LT_Error:
                case Log_Type.LT_Assert:
                    Debug.LogError(msg);
                    break;
                case Log_Type.LT_Warn:
                    Debug.LogWarning(msg);
                    break;
                default:
                    Debug.Log(msg);
                    break;
            }
        }

        void Awake()
        {
            // The most recently awakened instance takes s_Instance. DontDestroyOnLoad keeps this
            // object, and the coroutines it runs, alive across scene loads; LoadLevelAndPreload
            // relies on that.
            s_Instance = this;
            DontDestroyOnLoad(gameObject);
            // Hooking LogSystem into the Unity console here means everything logged from Start
            // onward reaches it. OnDestroy unhooks it only if it is still this handler.
            LogSystem.OnOutput = OutputLog;
            // 表格与配置的相对路径（Config/...、Table/...）从数据目录算起
            HomePath.CurHomePath = Application.dataPath;
            GlobalVariables.Instance.IsClient = true;
            GlobalVariables.Instance.IsDevice = Application.isMobilePlatform;
            LogSystem.Info("GameLogic.Awake home:{0} persistent:{1}", HomePath.CurHomePath, Application.persistentDataPath);
        }

        void Start()
        {
            try {
                // Saved settings are restored first, before resource and world initialisation run.
                LoadSettings();
                // 资源加载、场景加载与清理走资源更新的实现
                ResUpdateControler.InitContext();
                ResUpdateControler.InitUpdate();
                // 协程宿主与本组件同在GfxGameRoot上
                if (null == CoroutineProxy.Instance) {
                    LogSystem.Error("GameLogic.Start: no GfxGameRoot for CoroutineProxy");
                }
                NormLog.Instance.Record(GameEventCode.GameStart);
                // 先读本机的GameConfig、做资源更新（表格包解压到数据目录），再读表、建世界，之后取配置、服务器列表并登录
                StartCoroutine(UpdateThenStart());
                LogSystem.Info("GameLogic.Start");
            } catch (Exception ex) {
                // An exception here is logged, and execution continues to the lobby setup below,
                // which lies outside this try.
                LogSystem.Error("GameLogic.Start Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
            // 大厅：网络回调放进逻辑层的队列；服务器取自服务器列表，账号取自平台SDK的自动登录（登录结果记在s_LoginMsg里）。
            // 角色列表回来后没有角色就取名并创建，有了角色就进入；进入后大厅客户端把世界切到主城，之后每帧的Tick保持心跳。
            LobbyNetwork.LobbyNetworkSystem lobby = LobbyNetwork.LobbyNetworkSystem.Instance;
            // The lobby wiring and all of its subscriptions are skipped entirely when
            // Messaging2.MessageRouter already reports that it is initialised.
            if (!Messaging2.MessageRouter.IsInitialized()) {
                lobby.Init(LogicForGfxThread.LogicActionQueue);
                PublishSubscribeSystem ui = LogicForGfxThread.EventForGfx;
                // Every lobby handler below is subscribed under this same group, passed as the
                // second argument to Subscribe.
                string group = vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870);
                // This handler takes a bool and the account's role count. If ok is true with zero
                // roles, it asks for a nickname; if ok is true with at least one role, it enters
                // the role at index 0. If ok is false, it only logs.
                ui.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14306), group, ok => {
                    int count = LobbyClient.Instance.AccountInfo.Players.Count;
                    LogSystem.Info("GameLogic lobby: role list {0}, {1} roles", ok, count);
                    if (ok && count == 0) lobby.RequestNickname();
                    else if (ok) lobby.EnterRole(0);
                });
                // Receives candidate names and creates a warrior role with the first one, or with
                // an empty name if the list is empty.
                ui.Subscribe<System.Collections.Generic.List<string>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14372), group, names => {
                    LogSystem.Info("GameLogic lobby: create role {0}", names.Count > 0 ? names[0] : string.Empty);
                    NormLog.Instance.Record(GameEventCode.CreateHero);
                    lobby.CreateRole((int)HeroIdEnum.ID_Warrior, names.Count > 0 ? names[0] : string.Empty);
                });
                // A result of 0 means success. The newest role (the last entry in Players) is then
                // published to the "sdk" group and entered; for example, with 3 roles it enters
                // index 2. Any other result asks for a new nickname.
                ui.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14478), group, result => {
                    NormLog.Instance.Record(GameEventCode.CreateResult);
                    List<RoleInfo> roles = LobbyClient.Instance.AccountInfo.Players;
                    if (result == 0 && roles.Count > 0) ui.Publish("ge_create_role_result_td", "sdk", roles[roles.Count - 1].Nickname);
                    LogSystem.Info("GameLogic lobby: create role result {0}", result);
                    if (result == 0) lobby.EnterRole(LobbyClient.Instance.AccountInfo.Players.Count - 1);
                    else lobby.RequestNickname();  // 名字被拒：另取名字再建
                });
                // 大厅不认角色（例如重启后空了）时世界回到登录：连接关闭后重新登录
                ui.Subscribe("UI.Login.ReturnToLogin", "", () => { if (null != s_Instance) s_Instance.StartCoroutine(s_Instance.LoginAgain(lobby)); });
                // The enter-role result is only logged, together with the world's current scene
                // id; nothing else reacts to it here.
                ui.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14754), group, result => {
                    LogSystem.Info("GameLogic lobby: enter role result {0}, scene {1}", result, WorldSystem.Instance.GetCurSceneId());
                });
            }
        }

        /// <summary>
        /// 先读本机的GameConfig（资源服务器是它的服务器列表所在的主机：PathManager.CDNUrl），语音SDK随之初始化；
        /// 再做资源更新（更新界面不在，由启动来做：比对版本，服务器上有新资源就下载），之后读表、建世界，
        /// 再取配置、服务器列表并登录。
        /// </summary>
        private System.Collections.IEnumerator UpdateThenStart()
        {
            // Each step is yielded in turn, so the resource update never starts before GameConfig
            // is read, and StartWorld never runs before the update finishes.
            yield return GameConfigLoader.LoadGameConfig();
            // 语音SDK在更新中初始化（见ChatVoice.AxVoice_Init）：聊天语音（SDK回答它）的缓存目录，上传地址在资源服务器上
            if (null != GetComponent<ChatVoice>()) {
                ChatVoice.AxVoice_Init(ChatVoice.m_CachePath, PathManager.CDNUrl + "/upload_voice");
            }
            yield return UpdateResources();
            StartWorld();
            yield return RequestStartConfigs();
        }

        private System.Collections.IEnumerator UpdateResources()
        {
            // Without a coroutine host, the update is skipped and startup continues with the local
            // resources.
            if (null == CoroutineProxy.Instance) {
                yield break;
            }
            NormLog.Instance.Record(GameEventCode.CheckUpdate);
            ResAsyncInfo detect = ResUpdateControler.DetectVersion();
            while (!detect.IsDone) yield return null;
            NormLog.Instance.Record(GameEventCode.CheckResult);
            // A failed version check does not stop startup: this coroutine ends and
            // UpdateThenStart goes on to StartWorld with the files already present.
            if (detect.IsError) {
                LogSystem.Warn("GameLogic: resource version not detected ({0}), going on with what is here", ResUpdateControler.s_UpdateError);
                yield break;
            }
            if ("ForceDownload" == detect.Tip) {
                // 要换包：打开下载地址并退出；没有地址时接着用现在的包
                ResUpdateControler.OnForceDownload(true);
            }
            if (ResUpdateControler.s_IsNeedUpdate) {
                ResUpdateControler.OnUpdateRes(true);
                NormLog.Instance.Record(GameEventCode.StartUpdate);
                ResAsyncInfo update = ResUpdateControler.StartUpdate();
                while (!update.IsDone) yield return null;
                NormLog.Instance.Record(GameEventCode.EndUpdate);
                LogSystem.Info("GameLogic: resource update to {0} {1}", ResUpdateControler.s_ServerVersionInfo.Version.GetVersionStr(), update.IsError ? "failed: " + update.Tip : "done");
            }
            // Every path that gets past the version check reaches ExitUpdate, whether or not an
            // update ran and whether or not it succeeded.
            ResUpdateControler.ExitUpdate();
        }

        private void StartWorld()
        {
            m_IsWorldStarted = true;
            // A failure anywhere in this block is logged and the remaining steps are skipped. In
            // that case m_AfterLoadScene and the scene-loading subscription may not be set.
            try {
                // 逻辑层：读表，再建世界与玩家操作（表读完才能建屏蔽词）
                WorldSystem.Instance.LoadConfigData();
                SensitiveWordManager.Instance.Init();
                WorldSystem.Instance.Init();
                PlayerControl.Instance.Init();
                // 表现层：界面消息与聊天；换场景时先加载场景的关卡并预加载，之后界面才开场景的窗口
                UIMessageHandler.Instance.Init();
                UIManager.Instance.Init();
                m_AfterLoadScene = UIManager.Instance.OnAfterLoadScene;
                // Scene-loading events published by the logic side call LoadSceneLevel with the
                // scene id.
                m_SceneLoadingSub = LogicForGfxThread.EventForGfx.Subscribe<int>(Gfx_LogicToGfx_Event.Type_SceneLoading, GfxForLogicThread.ModuleType_Unique, LoadSceneLevel);
                ChatSystem.Instance.Init();
            } catch (Exception ex) {
                LogSystem.Error("GameLogic.StartWorld Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 场景的关卡按场景配置的客户端场景文件名加载（ResUpdateHandler.LoadLevelAsync），再预加载场景的缓存资源
        /// （StaticResCacheData），完了交给AfterLoadScene（界面开场景的窗口）。已是当前关卡时不再加载。
        /// </summary>
        private void LoadSceneLevel(int sceneId)
        {
            // Example: a client scene file "Scenes/Town01.unity" gives the level name "Town01". A
            // missing config or an empty file name ends the call at the next check.
            SceneConfig sc = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
            string levelName = null == sc ? string.Empty : System.IO.Path.GetFileNameWithoutExtension(sc.m_ClientSceneFile);
            // A request for the level already being loaded is ignored, and so is any call on a
            // component that is no longer s_Instance.
            if (string.IsNullOrEmpty(levelName) || levelName == m_LoadingLevelName || s_Instance != this) {
                return;
            }
            // The name is recorded before the coroutine starts. That way a repeat request during
            // loading is dropped, and LoadLevelAndPreload can tell when a newer scene has replaced
            // it.
            m_LoadingLevelName = levelName;
            UIManager.Instance.OnLevelLoading();
            StartCoroutine(LoadLevelAndPreload(sc, levelName));
        }

        private System.Collections.IEnumerator LoadLevelAndPreload(SceneConfig sc, string levelName)
        {
            int sceneId = sc.m_Id;
            ResAsyncInfo level = ResUpdateHandler.LoadLevelAsync(levelName);
            while (null != level && !level.IsDone && !level.IsError) yield return null;
            ResAsyncInfo preload = ResUpdateHandler.PreloadResByLevel(sc.m_SceneResId);
            while (null != preload && !preload.IsDone) yield return null;
            LogSystem.Info("GameLogic: scene {0} level {1} loaded{2}", sceneId, levelName, null != level && level.IsError ? " with errors" : string.Empty);
            // Only scenes whose m_Type is 0 record the EnterCity event.
            if (0 == sc.m_Type) {
                NormLog.Instance.Record(GameEventCode.EnterCity);
            }
            // If another LoadSceneLevel call changed m_LoadingLevelName in the meantime, this
            // older load does not call the UI hook; only the most recent load does.
            if (levelName == m_LoadingLevelName && null != m_AfterLoadScene) {
                m_AfterLoadScene(levelName, sceneId);
            }
        }

        /// <summary>
        /// 按本机GameConfig给的地址取公告、渠道配置与服务器列表。
        /// </summary>
        private System.Collections.IEnumerator RequestStartConfigs()
        {
            // 服务器列表与公告都写进GameConfigLoader.s_NoticeContent：先取服务器列表并读出，再取公告
            GameConfigLoader.s_NoticeContent = string.Empty;
            // Because of the reset above, a failed request leaves empty text. That parses to no
            // sections, which makes SelectServer show its error tip.
            ResAsyncInfo list = ServerConfigLoader.RequestServerList();
            while (!list.IsDone) yield return null;
            // The list URL serves only as the file name shown in ConfigFile warnings.
            ConfigFile servers = new ConfigFile(GameConfig.s_ServerListUrl, System.Text.Encoding.UTF8.GetBytes(GameConfigLoader.s_NoticeContent));
            // These two requests are not awaited; server selection starts immediately after them.
            GameConfigLoader.RequestGameConfig();
            ChannelConfigLoader.RequestChannelConfig();
            yield return SelectServer(servers);
        }

        /// <summary>
        /// 服务器列表：[Server]、[Server2]、[Server3]……各一台（Id、Name、Url），读到没有为止。只有一台时直接登录它；
        /// 多台时在选服界面（UIServerSelect）里列出，登录玩家选的那台。列表取不到或是空的时在选服界面上说明。
        /// </summary>
        private System.Collections.IEnumerator SelectServer(ConfigFile servers)
        {
            List<KeyValuePair<int, string>> names = new List<KeyValuePair<int, string>>();
            Dictionary<int, string> urls = new Dictionary<int, string>();
            // Sections are probed in the order Server, Server2, Server3 and so on. The first
            // section lacking a Url or a numeric Id ends the list, so if Server2 is missing,
            // Server3 and later are never read. The final failing probe also logs a ConfigFile
            // warning.
            for (int i = 1; ; ++i) {
                string section = i == 1 ? "Server" : "Server" + i;
                string url = servers.GetSetting(section, "Url");
                int id;
                if (string.IsNullOrEmpty(url) || !int.TryParse(servers.GetSetting(section, "Id"), out id)) {
                    break;
                }
                names.Add(new KeyValuePair<int, string>(id, servers.GetSetting(section, "Name")));
                // A repeated Id overwrites the earlier URL, but both names stay in the list.
                urls[id] = url;
            }
            NormLog.Instance.Record(GameEventCode.ServerList);
            LogSystem.Info("GameLogic lobby: {0} servers in {1}", names.Count, GameConfig.s_ServerListUrl);
            // With exactly one server, this Id is used directly and no selection window is shown.
            int serverId = names.Count > 0 ? names[0].Key : 0;
            if (names.Count != 1) {
                UIManager.Instance.ShowWindowByName("UIServerSelect");
                GameObject window = UIManager.Instance.GetWindowGoByName("UIServerSelect");
                UIServerSelect select = null == window ? null : window.GetComponent<UIServerSelect>();
                // If the window or its component cannot be found, login does not happen at all.
                if (null == select) {
                    yield break;
                }
                if (names.Count == 0) {
                    select.ShowTip(Dict.Format("ServerList_Error", GameConfig.s_ServerListUrl));
                    yield break;
                }
                select.SetServerList(names);
                while (!urls.ContainsKey(select.CurrentServerId)) yield return null;
                serverId = select.CurrentServerId;
            }
            NormLog.Instance.ServerId = serverId;
            // With duplicate Ids, the name comes from the first matching entry.
            NormLog.Instance.ServerName = names.Find(p => p.Key == serverId).Value;
            yield return LoginLobby(urls[serverId], serverId);
        }

        private System.Collections.IEnumerator LoginLobby(string url, int serverId)
        {
            LobbyNetwork.LobbyNetworkSystem lobby = LobbyNetwork.LobbyNetworkSystem.Instance;
            LogSystem.Info("GameLogic lobby: server {0} {1}", serverId, url);
            NormLog.Instance.Record(GameEventCode.StartLogin);
            // Auto login is requested, and the coroutine then waits, with no timeout, until the
            // SDK reports a login.
            PRIBEVIAConnector.s_IsAutoLogin = true;
            PRIBEVIAConnector.StartLogin(true);
            while (!PRIBEVIAConnector.s_IsLogined) yield return null;
            // SetSdkLoginInfo runs before DirectLogin so that the login uses the account just
            // parsed from the SDK message.
            string account = SetSdkLoginInfo(lobby);
            CYTalkingDataConnector.OnLogin(account);
            lobby.SetGameServer(url, serverId);
            lobby.DirectLogin();
        }

        private System.Collections.IEnumerator LoginAgain(LobbyNetwork.LobbyNetworkSystem lobby)
        {
            LogSystem.Info("GameLogic lobby: back to login");
            while (lobby.IsConnected) yield return null;
            LobbyClient.Instance.CurrentRole = null;
            // 平台SDK登出过（或切换了账号）：用SDK再登录的账号
            if (!PRIBEVIAConnector.s_IsLogined) PRIBEVIAConnector.StartLogin(true);
            while (!PRIBEVIAConnector.s_IsLogined) yield return null;
            SetSdkLoginInfo(lobby);
            lobby.DirectLogin();
        }

        /// <summary>
        /// 平台SDK登录回来的账号（与订单号）交给大厅客户端，返回账号。
        /// </summary>
        private static string SetSdkLoginInfo(LobbyNetwork.LobbyNetworkSystem lobby)
        {
            // s_LoginMsg is parsed as JSON on each call: the uid field becomes the account, and
            // oid is stored on AccountInfo.
            LitJson.JsonData login = LitJson.JsonMapper.ToObject(PRIBEVIAConnector.s_LoginMsg);
            string account = JsonDataExtensions.JsonDataExtensions2.GetString(login, "uid");
            LobbyClient.Instance.AccountInfo.OId = JsonDataExtensions.JsonDataExtensions2.GetString(login, "oid");
            LogSystem.Info("GameLogic lobby: sdk account {0} device {1}", account, s_DeviceName);
            // Only the account and the device name are passed; the other three arguments are empty
            // strings.
            lobby.SetLoginInfo(account, string.Empty, string.Empty, s_DeviceName, string.Empty);
            return account;
        }

        void Update()
        {
            try {
                // The flag is cleared before Restart runs, so an exception thrown inside Restart
                // does not trigger it again every frame.
                if (s_IsNeedRestart) {
                    s_IsNeedRestart = false;
                    Restart();
                }
                // 逻辑层发给表现层的事件与动作
                GfxForLogicThread.TickGfx();
                // 表现层发给逻辑层的事件与动作
                LogicForGfxThread.TickLogic();
                // 世界建好后，逻辑前台没有暂停时推进世界
                if (m_IsWorldStarted && !GameControler.IsLogicForegroundPaused) {
                    WorldSystem.Instance.Update();
                }
                // 大厅：重连、排队查询与心跳
                LobbyNetwork.LobbyNetworkSystem.Instance.Tick();
            } catch (Exception ex) {
                // An exception skips the rest of this frame's steps; the next frame starts over
                // from the top.
                LogSystem.Error("GameLogic.Update Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        void OnApplicationQuit()
        {
            LogSystem.Info("GameLogic.OnApplicationQuit");
        }

        void OnDestroy()
        {
            // Only the registered instance clears s_Instance, so destroying a duplicate leaves the
            // live one in place.
            if (s_Instance == this) {
                s_Instance = null;
            }
            LogicForGfxThread.EventForGfx.Unsubscribe(m_SceneLoadingSub);
            // Delegate equality compares the target method, so a handler that other code has set
            // since Awake is left in place.
            if (LogSystem.OnOutput == (LogSystemOutputDelegation)OutputLog) {
                LogSystem.OnOutput = null;
            }
        }

        private void Restart()
        {
            LogSystem.Info("GameLogic.Restart");
            GameControler.PauseLogicForeground(false);
        }
    }
}
