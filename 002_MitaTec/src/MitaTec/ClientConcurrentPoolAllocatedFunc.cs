/*
 * Wraps a MyFunc callback and its arguments in pooled objects, so a call can be queued and run
 * later without allocating a new closure each time. Each of the three classes takes zero, one or
 * two arguments and works the same way. The pool is attached with InitPool, the callback and
 * arguments are stored with Init, and Run invokes the callback once, clears the stored references
 * and hands the object back to its pool.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 对象池分配版本 支持多线程版本
    /// 回调函数
    /// 减少GC
    /// </summary>
    public sealed class ClientConcurrentPoolAllocatedFunc<R> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedFunc<R>>
    {
        #region 对象池相关

        // 我属于哪个对象池
        private ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedFunc<R>> m_MyPool;
        #endregion

        /// <summary>
        /// 参数
        /// </summary>
        private MyFunc<R> m_Func;
        /// <summary>
        /// Run nulls this field afterwards, so each Init supports exactly one Run.
        /// </summary>
        public void Init(MyFunc<R> action)
        {
            m_Func = action;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public void Run()
        {
            // The returned R value is discarded. If the callback throws, the clearing and Recycle
            // below are skipped.
            m_Func();
            // 删除引用
            m_Func = null;
            // 回收
            m_MyPool.Recycle(this);
        }

        /// <summary>
        ///  初始化对象池
        /// </summary>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedFunc<R>> pool)
        {
            // Must be set before Run, or the Recycle call in Run fails on a null pool.
            m_MyPool = pool;
        }

        /// <summary>
        /// 返回自己
        /// 借用 子类型返回类型变协变 来避免一次调用 Type as xxx
        /// </summary>
        public ClientConcurrentPoolAllocatedFunc<R> Downcast()
        {
            // Returns the concrete type, so callers holding the interface get this class without a
            // cast.
            return this;
        }
    }

    /// <summary>
    /// Same flow as the zero-argument version, plus one stored argument.
    /// </summary>
    public sealed class ClientConcurrentPoolAllocatedFunc<T1, R> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedFunc<T1, R>>
    {
        #region 对象池相关

        // 我属于哪个对象池
        private ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedFunc<T1, R>>
            m_MyPool;

        #endregion

        /// <summary>
        /// 参数
        /// </summary>
        private MyFunc<T1, R> m_Func;

        private T1 m_Param1;
        public void Init(MyFunc<T1, R> action, T1 t1)
        {
            m_Func = action;
            m_Param1 = t1;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public void Run()
        {
            m_Func( m_Param1);
            // 删除引用
            m_Func = null;
            // Resetting the argument keeps an idle pooled object from holding a reference to it.
            m_Param1 = default (T1);
            // 回收
            m_MyPool.Recycle(this);
        }

        /// <summary>
        ///  初始化对象池
        /// </summary>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedFunc<T1,R>> pool)
        {
            m_MyPool = pool;
        }

        /// <summary>
        /// 返回自己
        /// 借用 子类型返回类型变协变 来避免一次调用 Type as xxx
        /// </summary>
        public ClientConcurrentPoolAllocatedFunc<T1,R> Downcast()
        {
            return this;
        }
    }

    /// <summary>
    /// Same flow with two stored arguments, both reset after the call.
    /// </summary>
    public sealed class ClientConcurrentPoolAllocatedFunc<T1, T2, R> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedFunc<T1, T2, R>>
    {
        #region 对象池相关

        // 我属于哪个对象池
        private ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedFunc<T1, T2, R>>
            m_MyPool;

        #endregion

        /// <summary>
        /// 参数
        /// </summary>
        private MyFunc<T1, T2, R> m_Func;

        private T1 m_Param1;
        private T2 m_Param2;
        public void Init(MyFunc<T1, T2, R> action, T1 t1, T2 t2)
        {
            m_Func = action;
            m_Param1 = t1;
            m_Param2 = t2;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public void Run()
        {
            m_Func( m_Param1, m_Param2);
            // 删除引用
            m_Func = null;
            // Both arguments are reset before Recycle, so a reused instance holds nothing from its
            // previous Init.
            m_Param1 = default (T1);
            m_Param2 = default (T2);
            // 回收
            m_MyPool.Recycle(this);
        }

        /// <summary>
        ///  初始化对象池
        /// </summary>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedFunc<T1,T2,R>> pool)
        {
            m_MyPool = pool;
        }

        /// <summary>
        /// 返回自己
        /// 借用 子类型返回类型变协变 来避免一次调用 Type as xxx
        /// </summary>
        public ClientConcurrentPoolAllocatedFunc<T1,T2,R> Downcast()
        {
            return this;
        }
    }
}
