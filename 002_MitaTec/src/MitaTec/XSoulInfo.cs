/*
 * Per-part storage of one value type, guarded by a single lock. Lookups of a missing part return
 * default(T).
 */
using System.Collections.Generic;

namespace MitaTec
{
    public class XSoulInfo<T>
    {
        private object m_OperationLock = new object();
        private Dictionary<XSoulPart, T> m_XSoulInfo = new Dictionary<XSoulPart, T>();

        public T GetXSoulPartData(XSoulPart part)
        {
            lock (m_OperationLock)
            {
                T soulItem = default(T);
                m_XSoulInfo.TryGetValue(part, out soulItem);

                return soulItem;
            }
        }

        public void SetXSoulPartData(XSoulPart part, T item)
        {
            lock (m_OperationLock)
            {
                m_XSoulInfo[part] = item;
            }
        }

        /// <summary>
        /// Returns the internal dictionary itself without taking the lock. Callers can hold the
        /// object from Lock while they read it.
        /// </summary>
        public Dictionary<XSoulPart, T> GetAllXSoulPartData()
        {
            return this.m_XSoulInfo;
        }

        public void Reset()
        {
            lock (m_OperationLock)
            {
                m_XSoulInfo.Clear();
            }
        }

        public object Lock { get { return m_OperationLock; } }
    }
}
