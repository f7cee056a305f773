/*
 * One-method contract for queuing a delegate together with the arguments it will be invoked with.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 可以放入动作的队列：放入的委托与参数在队列拥有者的线程上执行。
    /// </summary>
    public interface IActionQueue
    {
        void QueueActionWithDelegation(Delegate action, params object[] args);
    }
}
