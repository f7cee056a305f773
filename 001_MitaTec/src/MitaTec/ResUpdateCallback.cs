/*
 * Static entry points for load and version notices: the two load hooks only write the level name
 * to the log, and the version hook passes the version string to
 * LogicForGfxThread.UpdateVersinoInfo.
 */
namespace MitaTec
{
    /// <summary>
    /// 资源更新与场景加载的通知：转给加载界面（LogicForGfxThread）并记日志
    /// </summary>
    public static class ResUpdateCallback
    {
        public static void OnStartLoad(string levelName)
        {
            LogSystem.Info("OnStartLoad:{0}", levelName);
        }

        public static void OnEndLoad(string levelName)
        {
            LogSystem.Info("OnEndLoad:{0}", levelName);
        }

        public static void OnUpdateVersionNum(string version)
        {
            LogicForGfxThread.UpdateVersinoInfo(version);
        }
    }
}
