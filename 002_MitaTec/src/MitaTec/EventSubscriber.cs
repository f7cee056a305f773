/*
 * m_Order keeps the order in which types were first published and m_Pending the latest parameter
 * for each type; both change only under m_Lock.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 一次性触发的游戏事件（EnumGameEventType）：发布后在下一次Tick上发到逻辑层的事件通道
    /// （事件名是事件类型的数字，组名为空，参数是发布时的参数）。Tick之前同一事件发布多次只触发一次，参数取最后一次的。
    /// </summary>
    public sealed class EventSubscriber
    {
        public static EventSubscriber Instance
        {
            get { return s_Instance; }
        }

        public void PublishOnceTriggerEvent(int ev_type, int param)
        {
            lock (m_Lock) {
                // Only the first publish of a type since the last Tick records its place, so a
                // repeat publish doesn't move it.
                if (!m_Pending.ContainsKey(ev_type)) {
                    m_Order.Add(ev_type);
                }
                // Example: publishing (1,10), (2,5), (1,30) yields event "1" with 30, then "2"
                // with 5.
                m_Pending[ev_type] = param;
            }
        }

        public void Tick()
        {
            List<KeyValuePair<int, int>> events = new List<KeyValuePair<int, int>>();
            // The snapshot is taken under the lock and published outside it, so handlers never run
            // while the lock is held, and events they publish wait for the next Tick.
            lock (m_Lock) {
                foreach (int ev_type in m_Order) {
                    events.Add(new KeyValuePair<int, int>(ev_type, m_Pending[ev_type]));
                }
                m_Order.Clear();
                m_Pending.Clear();
            }
            foreach (KeyValuePair<int, int> ev in events) {
                GfxForLogicThread.EventForLogic.Publish(ev.Key.ToString(), "", ev.Value);
            }
        }

        private object m_Lock = new object();
        private List<int> m_Order = new List<int>();
        private Dictionary<int, int> m_Pending = new Dictionary<int, int>();
        private static EventSubscriber s_Instance = new EventSubscriber();
    }
}
