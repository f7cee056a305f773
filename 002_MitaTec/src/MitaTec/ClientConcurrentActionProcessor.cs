/*
 * Any thread queues delegates into a shared concurrent queue, and the owning thread drains them
 * with HandleActions. A parameterless MyAction item runs directly; any other delegate runs through
 * reflection with its stored arguments. Nothing is checked at queue time, so an argument mismatch
 * only appears later as a logged error during draining.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 客户端并发动作队列：任何线程都可以放入动作，动作只在拥有者调用HandleActions的线程上执行。
    /// </summary>
    public class ClientConcurrentActionProcessor : IActionQueue
    {
        public void QueueAction(MyAction action)
        {
            QueueActionWithDelegation(action);
        }

        /// <summary>
        /// 放入一个委托及其参数；参数个数与类型须与委托一致，执行时才核对。
        /// </summary>
        public void QueueActionWithDelegation(Delegate action, params object[] args)
        {
            // A null delegate is dropped without a log entry, so HandleActions never counts it.
            if (null != action) {
                m_Actions.Enqueue(new QueuedAction(action, args));
            }
        }

        /// <summary>
        /// 执行至多maxCount个已放入的动作，返回执行的个数。一个动作出错只记日志，不影响后面的动作。
        /// </summary>
        public int HandleActions(int maxCount)
        {
            int ct = 0;
            QueuedAction item;
            // The count rises before the call, so an action that throws still uses one slot of
            // maxCount; a maxCount of zero or less runs nothing.
            while (ct < maxCount && m_Actions.TryDequeue(out item)) {
                ++ct;
                try {
                    MyAction plain = item.m_Action as MyAction;
                    if (null != plain) {
                        plain();
                    } else {
                        item.m_Action.DynamicInvoke(item.m_Args);
                    }
                } catch (Exception ex) {
                    // DynamicInvoke wraps the action's own exception in TargetInvocationException,
                    // so the inner one is logged to show where the action really threw.
                    Exception inner = (ex is System.Reflection.TargetInvocationException && null != ex.InnerException) ? ex.InnerException : ex;
                    LogSystem.Error("ClientConcurrentActionProcessor.HandleActions throw exception:{0}\n{1}", inner.Message, inner.StackTrace);
                }
            }
            return ct;
        }

        private struct QueuedAction
        {
            internal Delegate m_Action;
            internal object[] m_Args;

            internal QueuedAction(Delegate action, object[] args)
            {
                m_Action = action;
                // Empty arguments are stored as null, which DynamicInvoke accepts for a
                // parameterless delegate.
                m_Args = null != args && args.Length > 0 ? args : null;
            }
        }

        private ClientConcurrentQueue<QueuedAction> m_Actions = new ClientConcurrentQueue<QueuedAction>();
    }
}
