/*
 * Keeps handlers in a dictionary of lists keyed by group and event name, plus a separate list of
 * proxy handlers that see every publish. Each Subscribe overload and ProxySubscribe returns a
 * Receipt, the only handle Unsubscribe acts on. One lock object guards both tables; Publish copies
 * the matching list and the proxy list under it and runs the handlers after releasing it, so a
 * handler can subscribe, unsubscribe or publish while a publish runs. Such changes affect later
 * publishes, except that a receipt removed before its turn is skipped.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MitaTec
{
    /// <summary>
    /// 一侧线程的发布/订阅通道：按事件名与组名登记处理函数，Publish时在调用者线程上按登记顺序依次调用。
    /// 跨线程的投递由LogicForGfxThread与GfxForLogicThread放入对方的队列，在对方的Tick上再Publish。
    /// </summary>
    public sealed class PublishSubscribeSystem
    {
        /// <summary>
        /// The overloads differ only in the delegate type; AddSubscriber stores it as a plain
        /// Delegate, and the arguments are matched against it only when Publish calls it.
        /// </summary>
        public object Subscribe(string ev_name, string group, MyAction subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1>(string ev_name, string group, MyAction<T1> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2>(string ev_name, string group, MyAction<T1, T2> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3>(string ev_name, string group, MyAction<T1, T2, T3> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4>(string ev_name, string group, MyAction<T1, T2, T3, T4> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }
        public object Subscribe<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>(string ev_name, string group, MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16> subscriber)
        {
            return AddSubscriber(ev_name, group, subscriber);
        }

        /// <summary>
        /// 代理订阅：收到本通道的每一次发布（事件名、组名与参数）。
        /// </summary>
        public object ProxySubscribe(MyAction<ProxyPublishData> subscriber)
        {
            // A null handler is not registered and gets a null receipt, which Unsubscribe ignores.
            if (null == subscriber) {
                return null;
            }
            // The null key marks the receipt as a proxy, which is how Unsubscribe knows to look in
            // m_Proxies.
            Receipt receipt = new Receipt(null, subscriber);
            lock (m_Lock) {
                m_Proxies.Add(receipt);
            }
            return receipt;
        }

        public void Unsubscribe(object receipt)
        {
            // Anything that is not a Receipt of this class, including null, is ignored.
            Receipt r = receipt as Receipt;
            if (null == r) {
                return;
            }
            lock (m_Lock) {
                if (null == r.m_Key) {
                    m_Proxies.Remove(r);
                } else {
                    List<Receipt> list;
                    if (m_Subscribers.TryGetValue(r.m_Key, out list)) {
                        list.Remove(r);
                        // An emptied list is dropped, so the dictionary keeps only keys that still
                        // have handlers.
                        if (list.Count == 0) {
                            m_Subscribers.Remove(r.m_Key);
                        }
                    }
                }
                // Set even when no table held the receipt, so a copy already taken by a running
                // Publish skips this handler.
                r.m_Removed = true;
            }
        }

        public void Publish(string ev_name, string group, params object[] parameters)
        {
            // A null array, as when a lone null is passed for params, becomes the shared empty
            // array so Invoke always gets an array.
            if (null == parameters) {
                parameters = s_EmptyArgs;
            }
            Receipt[] handlers = null;
            Receipt[] proxies = null;
            lock (m_Lock) {
                List<Receipt> list;
                if (m_Subscribers.TryGetValue(MakeKey(ev_name, group), out list)) {
                    handlers = list.ToArray();
                }
                if (m_Proxies.Count > 0) {
                    proxies = m_Proxies.ToArray();
                }
            }
            if (null != handlers) {
                for (int i = 0; i < handlers.Length; ++i) {
                    // Handlers run in the order they subscribed; one that throws is logged by
                    // Invoke and the rest still run.
                    if (!handlers[i].m_Removed) {
                        Invoke(ev_name, group, handlers[i].m_Handler, parameters);
                    }
                }
            }
            if (null != proxies) {
                // One data object serves all proxies of this publish, and m_Args is the same array
                // Publish received.
                ProxyPublishData data = new ProxyPublishData();
                data.m_EventName = ev_name;
                data.m_Group = group;
                data.m_Args = parameters;
                for (int i = 0; i < proxies.Length; ++i) {
                    if (!proxies[i].m_Removed) {
                        // Proxy handlers run after every ordinary handler, each receiving the data
                        // as its single argument.
                        Invoke(ev_name, group, proxies[i].m_Handler, new object[] { data });
                    }
                }
            }
        }

        private object AddSubscriber(string ev_name, string group, Delegate subscriber)
        {
            if (null == subscriber) {
                return null;
            }
            // Each call makes its own receipt, so a delegate subscribed twice runs twice and needs
            // two Unsubscribe calls.
            Receipt receipt = new Receipt(MakeKey(ev_name, group), subscriber);
            lock (m_Lock) {
                List<Receipt> list;
                // The list for a key is created with its first subscriber.
                if (!m_Subscribers.TryGetValue(receipt.m_Key, out list)) {
                    list = new List<Receipt>();
                    m_Subscribers.Add(receipt.m_Key, list);
                }
                list.Add(receipt);
            }
            return receipt;
        }

        private static void Invoke(string ev_name, string group, Delegate handler, object[] parameters)
        {
            try {
                // A handler with no parameters is called directly, and any arguments passed to
                // Publish are then ignored.
                MyAction plain = handler as MyAction;
                if (null != plain) {
                    plain();
                } else {
                    // DynamicInvoke needs the argument count and types to match the delegate; a
                    // mismatch throws, as can the handler itself, and both are caught below.
                    handler.DynamicInvoke(parameters);
                }
            } catch (Exception ex) {
                // DynamicInvoke wraps a handler's own exception in TargetInvocationException, so
                // the inner one is logged when present.
                Exception inner = (ex is TargetInvocationException && null != ex.InnerException) ? ex.InnerException : ex;
                LogSystem.Error("Publish {0} {1} throw exception:{2}\n{3}", ev_name, group, inner.Message, inner.StackTrace);
            }
        }

        private static string MakeKey(string ev_name, string group)
        {
            // Example: group ui and event open give the key ui#open; a null group or name
            // concatenates as empty.
            return group + "#" + ev_name;
        }

        private sealed class Receipt
        {
            /// <summary>
            /// Null for a proxy receipt, otherwise the key of the list the receipt sits in.
            /// </summary>
            internal readonly string m_Key;
            internal readonly Delegate m_Handler;
            /// <summary>
            /// Set by Unsubscribe and checked by Publish before each call.
            /// </summary>
            internal bool m_Removed;

            internal Receipt(string key, Delegate handler)
            {
                m_Key = key;
                m_Handler = handler;
            }
        }

        private object m_Lock = new object();
        private Dictionary<string, List<Receipt>> m_Subscribers = new Dictionary<string, List<Receipt>>();
        private List<Receipt> m_Proxies = new List<Receipt>();
        private static readonly object[] s_EmptyArgs = new object[0];
    }
}
