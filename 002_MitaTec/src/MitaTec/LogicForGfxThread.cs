/*
 * Lets the presentation side pass work to the logic side. PublishLogicEvent and SendStoryMessage
 * do not act at once: they wrap the call in a private method and queue it in s_LogicActions. The
 * queued work then runs when the logic side calls TickLogic, on that thread. The loading fields
 * form a separate channel: resource update and scene loading write them, and the loading screen
 * reads them. Logging calls go straight to LogSystem.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 表现层（界面与引擎一侧）调用逻辑层的入口。表现层自己的事件通道是EventForGfx（界面之间直接发布，逻辑层经
    /// GfxForLogicThread.PublishGfxEvent发布）；PublishLogicEvent与放入的动作进逻辑层的队列，在逻辑层的Tick（TickLogic）上执行。
    /// </summary>
    public static partial class LogicForGfxThread
    {
        /// <summary>
        /// 表现层的事件通道
        /// </summary>
        public static PublishSubscribeSystem EventForGfx
        {
            get { return s_EventForGfx; }
        }

        /// <summary>
        /// 向逻辑层的EventForLogic发布事件，在逻辑层的Tick上送达。
        /// </summary>
        public static void PublishLogicEvent(string ev_name, string group, params object[] args)
        {
            // Because publishing is queued, EventForLogic.Publish runs on whatever thread calls
            // TickLogic, not on the caller's thread.
            s_LogicActions.QueueActionWithDelegation(new MyAction<string, string, object[]>(PublishToLogic), ev_name, group, args);
        }

        /// <summary>
        /// 逻辑层的动作队列：大厅客户端把网络线程上的回调放进来，在逻辑层的Tick上执行。
        /// </summary>
        public static IActionQueue LogicActionQueue
        {
            get { return s_LogicActions; }
        }

        public static void QueueLogicAction<T1, T2>(MyAction<T1, T2> action, T1 t1, T2 t2)
        {
            s_LogicActions.QueueActionWithDelegation(action, t1, t2);
        }

        /// <summary>
        /// 逻辑层的Tick：执行表现层放入的事件与动作，返回执行的个数。
        /// </summary>
        public static int TickLogic()
        {
            // c_MaxActionsPerTick (4096) is passed as the limit for this call, and the return
            // value is how many actions ran.
            return s_LogicActions.HandleActions(c_MaxActionsPerTick);
        }

        /// <summary>
        /// 向逻辑层正在运行的剧情（StoryManager与StoryCommandRunner2的）发消息（新手引导等），在逻辑层的Tick上送达。
        /// </summary>
        public static void SendStoryMessage(string msgId, params object[] args)
        {
            // When the message runs, SendMessageToStory first gives it to StoryManager and then
            // broadcasts it through StoryCommandRunner2.
            s_LogicActions.QueueActionWithDelegation(new MyAction<string, object[]>(SendMessageToStory), msgId, args);
        }

        public static void LogicLog(string format, params object[] args)
        {
            LogSystem.Info(format, args);
        }
        /// <summary>
        /// Both error methods route to LogSystem.Error, so logic and presentation errors share one
        /// level.
        /// </summary>
        public static void LogicErrorLog(string format, params object[] args)
        {
            LogSystem.Error(format, args);
        }
        public static void GfxErrorLog(string format, params object[] args)
        {
            LogSystem.Error(format, args);
        }

        /// <summary>
        /// 加载界面的进度（0到1）、提示与版本信息：资源更新与场景加载写入，加载界面每帧读取。
        /// LoadingTip为null且IsRandomLoadingTip时，加载界面从自己的提示里随机取一条。
        /// </summary>
        public static float LoadingProgress
        {
            get { return s_LoadingProgress; }
        }
        public static string LoadingTip
        {
            get { return s_LoadingTip; }
        }
        public static bool IsRandomLoadingTip
        {
            get { return s_IsRandomLoadingTip; }
        }
        public static string VersionInfo
        {
            get { return s_VersionInfo; }
        }
        public static void UpdateLoadingProgress(float progress)
        {
            // The loading values are plain static fields with no lock. Readers see whatever value
            // was last stored.
            s_LoadingProgress = progress;
        }
        public static void UpdateLoadingTip(string tip)
        {
            s_LoadingTip = tip;
            // Setting a fixed tip turns random selection off. UpdateRandomLoadingTip does the
            // reverse and clears the tip.
            s_IsRandomLoadingTip = false;
        }
        public static void UpdateRandomLoadingTip()
        {
            s_LoadingTip = null;
            s_IsRandomLoadingTip = true;
        }
        public static void UpdateVersinoInfo(string info)
        {
            s_VersionInfo = info;
        }

        private static void SendMessageToStory(string msgId, object[] args)
        {
            StorySystem.StoryManager.Instance.SendMessage(msgId, args);
            StoryCommandRunner.StoryCommandRunner2.Instance.BroadcastMessage(msgId, args);
        }
        private static void PublishToLogic(string ev_name, string group, object[] args)
        {
            GfxForLogicThread.EventForLogic.Publish(ev_name, group, args);
        }

        private const int c_MaxActionsPerTick = 4096;
        private static PublishSubscribeSystem s_EventForGfx = new PublishSubscribeSystem();
        private static ClientConcurrentActionProcessor s_LogicActions = new ClientConcurrentActionProcessor();
        private static float s_LoadingProgress = 0;
        private static string s_LoadingTip = null;
        private static bool s_IsRandomLoadingTip = false;
        private static string s_VersionInfo = string.Empty;
    }
}
