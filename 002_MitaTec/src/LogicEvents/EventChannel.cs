/*
 * A singleton shortcut for logic code: Publish takes an event name and arguments and forwards them
 * to the shared logic event publisher, supplying the group itself.
 */
using MitaTec;

namespace LogicEvents
{
    /// <summary>
    /// 逻辑层的事件通道：按事件名当场发给GfxForLogicThread.EventForLogic上登记的处理函数，组名为空。
    /// </summary>
    public sealed class EventChannel
    {
        public static EventChannel GetInstance()
        {
            return s_Instance;
        }

        public void Publish(string ev_name, params object[] args)
        {
            GfxForLogicThread.EventForLogic.Publish(ev_name, "", args);
        }

        private static EventChannel s_Instance = new EventChannel();
    }
}
