/*
 * Thin wrapper over ConcurrentQueue shared by the network and game threads. Clear drains one item
 * at a time, so items enqueued meanwhile may also be removed, and Count is only a snapshot.
 */
using System.Collections.Concurrent;

namespace MitaTec
{
    /// <summary>
    /// 客户端并发队列：网络线程与游戏线程都可以往里放、从里取。
    /// </summary>
    public class ClientConcurrentQueue<T>
    {
        public void Enqueue(T t)
        {
            m_Queue.Enqueue(t);
        }
        public bool TryDequeue(out T t)
        {
            return m_Queue.TryDequeue(out t);
        }
        public void Clear()
        {
            T t;
            while (m_Queue.TryDequeue(out t)) {
            }
        }
        public int Count
        {
            get { return m_Queue.Count; }
        }

        private ConcurrentQueue<T> m_Queue = new ConcurrentQueue<T>();
    }
}
