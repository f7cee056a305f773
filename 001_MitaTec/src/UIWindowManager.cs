/*
 * Keeps each loaded window GameObject by name. A window's prefab is instantiated once under the UI
 * camera, and after that the window is only switched between active and inactive. Scene events
 * from the logic thread drive LoadSceneWindows. When the loading scene differs from the scene the
 * windows belong to, every window is destroyed first. Then the WindowInfo rows for the new scene
 * are shown or preloaded, and the logic side is told the scene was entered. After OnLevelLoading,
 * that work waits until OnAfterLoadScene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;

/// <summary>
/// 界面管理：窗口按名字打开、关闭。窗口的预制件在资源目录的 UI/&lt;窗口名&gt;（UiConfig 表只有编号、窗口名和
/// 返回键是否关闭），第一次打开时挂到界面相机下并留着，之后只切换显隐。卸载全部窗口前发布 ge_ui_unsubscribe，
/// 各界面借此退订事件。场景就绪时按 WindowInfo 表加载该场景的窗口，换了场景则先卸掉上一个场景的窗口。
/// </summary>
public class UIManager
{
    /// <summary>
    /// The instance is created in the static initializer, but Init must still be called to
    /// subscribe to the scene events.
    /// </summary>
    private static UIManager s_Instance = new UIManager();

    public static UIManager Instance
    {
        get { return s_Instance; }
    }

    /// <summary>
    /// HideWindowByNameDelay 等待的秒数。
    /// </summary>
    private const float c_HideDelay = 0.5f;
    /// <summary>
    /// GetPathByName falls back to this prefix when no WindowInfo row gives a path.
    /// </summary>
    private const string c_WindowPathPrefix = "UI/";
    private const string c_WindowInfoFile = "Config/WindowInfo.txt";

    // 已加载的窗口，按打开的先后
    private Dictionary<string, GameObject> m_LoadedWindows = new Dictionary<string, GameObject>();
    /// <summary>
    /// Window names in show order, newest last. ShowWindowByName moves a name to the end, so each
    /// name appears at most once.
    /// </summary>
    private List<string> m_OpenOrder = new List<string>();
    /// <summary>
    /// Built on the first GetUiConfigByName call. A later row with the same window name overwrites
    /// an earlier one.
    /// </summary>
    private Dictionary<string, UiConfig> m_UiConfigs = null;
    /// <summary>
    /// Names hidden by SetAllUiVisible(false); SetAllUiVisible(true) restores them and then clears
    /// the list.
    /// </summary>
    private List<string> m_HiddenByAll = new List<string>();
    /// <summary>
    /// Parsed on the first LoadSceneWindows call and never reloaded. Until then it is null, and
    /// GetPathByName uses the prefix path.
    /// </summary>
    private List<WindowInfo> m_WindowInfos = null;
    /// <summary>
    /// Set by Type_SceneLoading or OnSceneTerminate, and compared with m_WindowsSceneId to detect a
    /// scene change.
    /// </summary>
    private int m_LoadingSceneId = 0;
    // 已加载的窗口属于哪个场景
    private int m_WindowsSceneId = 0;
    // 场景的关卡在加载，场景的窗口等它
    private bool m_IsLevelLoading = false;
    /// <summary>
    /// Set when a load request arrives during a level load, so that OnAfterLoadScene runs
    /// LoadSceneWindows once.
    /// </summary>
    private bool m_IsWindowsWaiting = false;

    /// <summary>
    /// 订阅逻辑层的场景事件：记下正在加载的场景，场景就绪时加载该场景的窗口。主城（纯客户端场景）就绪时有
    /// Type_SceneIsReady；副本等场景没有，逻辑层开始场景加载后的设置时发的 Type_SceneTerminate（带场景号）即就绪。
    /// </summary>
    public void Init()
    {
        // Both flags start cleared, so a wait left from before Init cannot hold back the first
        // scene's windows.
        m_IsLevelLoading = false;
        m_IsWindowsWaiting = false;
        // This only records the scene id (also into UIDataCache). Windows load later, on the ready
        // or terminate event.
        LogicForGfxThread.EventForGfx.Subscribe<int>(Gfx_LogicToGfx_Event.Type_SceneLoading, GfxForLogicThread.ModuleType_Unique, sceneId => { m_LoadingSceneId = sceneId; UIDataCache.Instance.curSceneId = sceneId; });
        LogicForGfxThread.EventForGfx.Subscribe(Gfx_LogicToGfx_Event.Type_SceneIsReady, GfxForLogicThread.ModuleType_Unique, LoadSceneWindows);
        LogicForGfxThread.EventForGfx.Subscribe<int>(Gfx_LogicToGfx_Event.Type_SceneTerminate, GfxForLogicThread.ModuleType_Unique, OnSceneTerminate);
    }

    private void OnSceneTerminate(int sceneId)
    {
        // A terminate for the scene the windows already belong to is ignored, so it does not
        // reload them. Any other id becomes the loading scene before loading.
        if (sceneId != m_WindowsSceneId)
        {
            m_LoadingSceneId = sceneId;
            LoadSceneWindows();
        }
    }

    /// <summary>
    /// 场景的关卡开始加载：此后场景就绪时，窗口等关卡加载、预加载完（OnAfterLoadScene）再开。
    /// </summary>
    public void OnLevelLoading()
    {
        m_IsLevelLoading = true;
    }

    /// <summary>
    /// AfterLoadSceneDelegation：场景的关卡与预加载都完成，等着的窗口这时打开。
    /// </summary>
    public void OnAfterLoadScene(string targetName, int targetSceneId)
    {
        m_IsLevelLoading = false;
        if (m_IsWindowsWaiting)
        {
            m_IsWindowsWaiting = false;
            LoadSceneWindows();
        }
    }

    private void LoadSceneWindows()
    {
        // During a level load the request is deferred, not dropped. Repeated requests collapse
        // into one, because only a flag is set.
        if (m_IsLevelLoading)
        {
            m_IsWindowsWaiting = true;
            return;
        }
        // 离开了上一个场景：先卸掉它的窗口
        if (m_LoadingSceneId != m_WindowsSceneId)
        {
            // Both ids start at 0, so a first scene with id 0 destroys nothing here.
            UnLoadAllWindow();
            m_WindowsSceneId = m_LoadingSceneId;
        }
        if (null == m_WindowInfos)
        {
            m_WindowInfos = new List<WindowInfo>();
            DBC dbc = new DBC();
            dbc.Load(HomePath.GetAbsolutePath(c_WindowInfoFile));
            for (int i = 0; i < dbc.RowNum; ++i)
            {
                DBC_Row row = dbc.GetRowByIndex(i);
                WindowInfo info = new WindowInfo();
                info.windowName = DBCUtil.ExtractString(row, "WindowName", "");
                info.windowPath = DBCUtil.ExtractString(row, "WindowPath", "");
                info.sceneId = DBCUtil.ExtractNumeric<int>(row, "SceneId", 0);
                // A row with no WindowType defaults to DontLoad, so the loop below skips it.
                info.windowType = (UILoadType)DBCUtil.ExtractNumeric<int>(row, "WindowType", (int)UILoadType.DontLoad);
                m_WindowInfos.Add(info);
            }
        }
        foreach (WindowInfo info in m_WindowInfos)
        {
            if (info.sceneId != m_LoadingSceneId || UILoadType.DontLoad == info.windowType)
            {
                continue;
            }
            LogSystem.Info("UIManager: scene {0} window {1} {2}", m_LoadingSceneId, info.windowName, info.windowType);
            // Active windows are shown, loading them if needed. Every other type is only
            // preloaded, hidden, under the main UI camera.
            if (UILoadType.Active == info.windowType)
            {
                ShowWindowByName(info.windowName);
            }
            else
            {
                LoadWindowByName(info.windowName, UICamera.mainCamera);
            }
        }
        // 场景的窗口都在了：告诉逻辑层进入场景成功（此后返回登录等才会真正执行）
        LogicForGfxThread.LogicActionQueue.QueueActionWithDelegation(new MyAction(WorldSystem.Instance.OnSceneEnterSuccess));
    }

    public string GetPathByName(string windowName)
    {
        // A WindowInfo row overrides the path only when its WindowPath is non-empty. With no such
        // row, a window named "Bag" resolves to "UI/Bag".
        WindowInfo info = null == m_WindowInfos ? null : m_WindowInfos.Find(w => w.windowName == windowName && !string.IsNullOrEmpty(w.windowPath));
        return null != info ? info.windowPath : c_WindowPathPrefix + windowName;
    }

    public UiConfig GetUiConfigByName(string windowName)
    {
        if (null == m_UiConfigs)
        {
            m_UiConfigs = new Dictionary<string, UiConfig>();
            foreach (KeyValuePair<int, object> row in UiConfigProvider.Instance.UiConfigMgr.GetData())
            {
                UiConfig config = row.Value as UiConfig;
                if (null != config && !string.IsNullOrEmpty(config.m_WindowName))
                {
                    m_UiConfigs[config.m_WindowName] = config;
                }
            }
        }
        UiConfig ret = null;
        // A name with no config leaves ret null, so null is returned.
        m_UiConfigs.TryGetValue(windowName, out ret);
        return ret;
    }

    /// <summary>
    /// 加载窗口并挂到相机下（相机为空则放在根上），加载后是隐藏的；已加载的直接返回。
    /// </summary>
    public GameObject LoadWindowByName(string windowName, Camera camera)
    {
        // A loaded window that has not been destroyed is returned as it is, keeping its current
        // visibility.
        GameObject window = TryGetWindowGameObject(windowName);
        if (null != window)
        {
            return window;
        }
        GameObject prefab = ResourceSystem.GetSharedResource(GetPathByName(windowName)) as GameObject;
        if (null == prefab)
        {
            LogicForGfxThread.GfxErrorLog("UIManager: no prefab for window {0}", windowName);
            return null;
        }
        window = NGUITools.AddChild(null != camera ? camera.gameObject : null, prefab);
        if (null == window)
        {
            return null;
        }
        window.name = windowName;
        // A new window starts inactive, so preloading never shows it; ShowWindowByName activates
        // it.
        window.SetActive(false);
        // 窗口由这里卸载（换场景时），不随关卡加载销毁
        if (null == window.transform.parent)
        {
            // Unity's DontDestroyOnLoad works only on root objects, which is why it is applied
            // only to parentless windows.
            UnityEngine.Object.DontDestroyOnLoad(window);
        }
        // The name is registered only after a successful load, so a failed load leaves no entry.
        m_LoadedWindows[windowName] = window;
        return window;
    }

    public void ShowWindowByName(string windowName)
    {
        GameObject window = TryGetWindowGameObject(windowName);
        if (null == window)
        {
            window = LoadWindowByName(windowName, UICamera.mainCamera);
        }
        if (null != window)
        {
            NGUITools.SetActive(window, true);
            // Moving the name to the end makes this the newest window for GetOpeningExclusionWnd.
            m_OpenOrder.Remove(windowName);
            m_OpenOrder.Add(windowName);
        }
    }

    public void HideWindowByName(string windowName)
    {
        GameObject window = TryGetWindowGameObject(windowName);
        if (null != window)
        {
            NGUITools.SetActive(window, false);
        }
        // The name leaves the open order even when the window is not loaded.
        m_OpenOrder.Remove(windowName);
    }

    public void HideWindowByNameDelay(string windowName)
    {
        GameObject window = TryGetWindowGameObject(windowName);
        if (null == window || !window.activeInHierarchy)
        {
            return;
        }
        // The coroutine needs a MonoBehaviour on the window root; without one the window hides at
        // once. Unity stops a coroutine when its object goes inactive, so a window hidden within
        // the delay skips the delayed hide.
        MonoBehaviour host = window.GetComponent<MonoBehaviour>();
        if (null != host)
        {
            host.StartCoroutine(HideLater(windowName));
        }
        else
        {
            HideWindowByName(windowName);
        }
    }

    private IEnumerator HideLater(string windowName)
    {
        yield return new WaitForSeconds(c_HideDelay);
        HideWindowByName(windowName);
    }

    public void ToggleWindowVisible(string windowName)
    {
        // Visibility means activeSelf, so a window under an inactive parent still counts as
        // visible and will be hidden.
        if (IsWindowVisible(windowName))
        {
            HideWindowByName(windowName);
        }
        else
        {
            ShowWindowByName(windowName);
        }
    }

    public bool IsWindowVisible(string windowName)
    {
        GameObject window = TryGetWindowGameObject(windowName);
        return null != window && window.activeSelf;
    }

    public GameObject GetWindowGoByName(string windowName)
    {
        return TryGetWindowGameObject(windowName);
    }

    public GameObject TryGetWindowGameObject(string windowName)
    {
        GameObject window = null;
        // A null name returns null without a lookup.
        if (null != windowName && m_LoadedWindows.TryGetValue(windowName, out window))
        {
            // 被销毁的窗口当作没加载
            if (null == window)
            {
                // Unity's == treats a destroyed object as null. Dropping its entries lets the next
                // load make a new instance.
                m_LoadedWindows.Remove(windowName);
                m_OpenOrder.Remove(windowName);
                return null;
            }
        }
        return window;
    }

    public Dictionary<string, GameObject> GetVisibleWindow()
    {
        // This is a new dictionary, so SetAllUiVisible can deactivate windows while iterating it.
        Dictionary<string, GameObject> visible = new Dictionary<string, GameObject>();
        foreach (KeyValuePair<string, GameObject> pair in m_LoadedWindows)
        {
            if (null != pair.Value && pair.Value.activeSelf)
            {
                visible.Add(pair.Key, pair.Value);
            }
        }
        return visible;
    }

    /// <summary>
    /// 最后打开且仍显示的窗口。
    /// </summary>
    public GameObject GetOpeningExclusionWnd()
    {
        // Walks back from the newest name. A hidden or destroyed latest window falls through to
        // the one opened before it. TryGetWindowGameObject may remove only index i, so walking
        // backwards keeps the indices valid.
        for (int i = m_OpenOrder.Count - 1; i >= 0; --i)
        {
            GameObject window = TryGetWindowGameObject(m_OpenOrder[i]);
            if (null != window && window.activeSelf)
            {
                return window;
            }
        }
        return null;
    }

    /// <summary>
    /// 隐藏全部显示中的窗口，再次打开时恢复这些窗口。
    /// </summary>
    public void SetAllUiVisible(bool visible)
    {
        if (!visible)
        {
            // A second false call finds these windows already inactive, so none are added twice.
            foreach (KeyValuePair<string, GameObject> pair in GetVisibleWindow())
            {
                m_HiddenByAll.Add(pair.Key);
                NGUITools.SetActive(pair.Value, false);
            }
        }
        else
        {
            // Restoring bypasses ShowWindowByName, so m_OpenOrder is left as it was, and windows
            // destroyed in the meantime are skipped.
            foreach (string windowName in m_HiddenByAll)
            {
                GameObject window = TryGetWindowGameObject(windowName);
                if (null != window)
                {
                    NGUITools.SetActive(window, true);
                }
            }
            m_HiddenByAll.Clear();
        }
    }

    public void ShowJoystick(bool visible)
    {
        if (visible)
        {
            ShowWindowByName("JoyStickPanel");
        }
        else
        {
            HideWindowByName("JoyStickPanel");
        }
    }

    /// <summary>
    /// 通知各界面退订事件，然后销毁全部窗口。
    /// </summary>
    public void UnLoadAllWindow()
    {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_unsubscribe", "ui");
        foreach (KeyValuePair<string, GameObject> pair in m_LoadedWindows)
        {
            if (null != pair.Value)
            {
                UnityEngine.Object.Destroy(pair.Value);
            }
        }
        // m_HiddenByAll is cleared too, so windows hidden by SetAllUiVisible(false) are not
        // restored after the windows are unloaded.
        m_LoadedWindows.Clear();
        m_OpenOrder.Clear();
        m_HiddenByAll.Clear();
    }

    /// <summary>
    /// 属性值的显示：按值的为整数，按百分比或比率的为百分数。
    /// </summary>
    public static string GetItemProtetyStr(float data, int type)
    {
        // Value-type attributes are truncated toward zero: 12.7 shows "12". Others are scaled to
        // percent with at most two decimals: 0.1234 shows "12.34%", and 0.5 shows "50%".
        if (AttrDataConfig.c_ValueType == type)
        {
            return ((int)data).ToString();
        }
        return string.Format("{0:0.##}%", data * 100);
    }
}
