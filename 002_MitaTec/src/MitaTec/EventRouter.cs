/*
 * Single eager instance; both overloads end in the string one, which publishes on the logic side
 * before the Gfx side.
 */
namespace MitaTec
{
    /// <summary>
    /// 广播事件：同一事件当场发给逻辑层的事件通道，并放入表现层的队列发给表现层的事件通道，组名为空。
    /// </summary>
    public sealed class EventRouter
    {
        public static EventRouter Instance
        {
            get { return s_Instance; }
        }

        public void BroadCastEvent(string ev_name, params object[] args)
        {
            GfxForLogicThread.EventForLogic.Publish(ev_name, "", args);
            GfxForLogicThread.PublishGfxEvent(ev_name, "", args);
        }
        /// <summary>
        /// Example: id 1 goes out as the event name "1".
        /// </summary>
        public void BroadCastEvent(int ev_id, params object[] args)
        {
            BroadCastEvent(ev_id.ToString(), args);
        }

        private static EventRouter s_Instance = new EventRouter();
    }
}
