/*
 * Keeps a queue of idle objects so callers can reuse them instead of creating new ones. Alloc
 * takes an idle object or builds a new one, and the pool hands each object it builds to InitPool
 * so the object can return itself later. Recycle puts an object back through Downcast, which
 * yields the concrete T the queue stores. The four action wrappers hold a delegate and four to
 * seven arguments. A caller fills one with Init after Alloc; Run then invokes the delegate, clears
 * the stored values and recycles the wrapper, so the caller must not touch it after Run.
 */
using System.Collections.Concurrent;

namespace MitaTec
{
    /// <summary>
    /// 客户端并发对象池；为什么要支持并发呢？原因是游戏中可能会创建WCL产生的网络线程也会频繁地创建对象来
    /// 存储发过来的数据。
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    public class ClientConcurrentObjectPool<T> where T : IClientConcurrentPoolAllocatedObject<T>, new()
    {
        /// <summary>
        /// Holds only idle objects; objects handed out by Alloc are not tracked.
        /// </summary>
        ClientConcurrentQueue<T> m_pool = new ClientConcurrentQueue<T>();

        /// <summary>
        /// 初始化对象池
        /// </summary>
        /// <param name="initPoolSize">初始大小</param>
        public void Init(int initPoolSize)
        {
            // A size of zero or less creates nothing.
            for (int i = 0; i < initPoolSize; i++)
            {
                var t = new T();
                // Each object is bound to its pool before any caller can dequeue it.
                t.InitPool(this);
                m_pool.Enqueue(t);
            }
        }

        /// <summary>
        /// 分配一个对象
        /// </summary>
        /// <returns></returns>
        public T Alloc()
        {
            T t;

            // An empty queue is not an error: a fresh object is made and bound to this pool, so
            // the pool grows on demand.
            if (!m_pool.TryDequeue(out t))
            {
                t = new T();
                if (t != null)
                {
                    t.InitPool(this);
                }
            }
            return t;
        }

        /// <summary>
        /// 回收对象
        /// </summary>
        /// <param name="t"></param>
        public void Recycle(IClientConcurrentPoolAllocatedObject<T> t)
        {
            if (t != null)
            {
                // Recycle each object once per Alloc. Nothing checks whether it is already queued,
                // and a second enqueue would let two Alloc calls return the same instance.
                m_pool.Enqueue(t.Downcast());
            }
        }

        /// <summary>
        /// 清除对象池
        /// </summary>
        public void Clear()
        {
            // Drops idle objects only; wrappers still out keep their pool reference and re-enter
            // the queue when they run.
            m_pool.Clear();
        }

        /// <summary>
        /// 获取对象池大小
        /// </summary>
        public int Count
        {
            // Counts idle objects, not all objects ever created.
            get { return m_pool.Count; }
        }
    }

    /// <summary>
    /// 可在客户端对象池分配的Action(带4个参数)
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <typeparam name="T3"></typeparam>
    /// <typeparam name="T4"></typeparam>
    public sealed class ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4>>
    {
        /// <summary>
        /// Set only by InitPool; a wrapper built with new instead of by the pool has null here, so
        /// Run throws when recycling.
        /// </summary>
        ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4>> pool4 = null;

        MyAction<T1, T2, T3, T4> action2 = null;
        T1 firstArg = default(T1);
        T2 secondArg2 = default(T2);
        T3 thirdArg2 = default(T3);
        T4 fourthArg3 = default(T4);

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(MyAction<T1, T2, T3, T4> action, T1 t1, T2 t2, T3 t3, T4 t4)
        {
            // Call Init before each Run; the wrapper holds these references until Run clears them.
            action2 = action;
            firstArg = t1;
            secondArg2 = t2;
            thirdArg2 = t3;
            fourthArg3 = t4;
        }

        /// <summary>
        /// 执行该对象包含的Action
        /// </summary>
        public void Run()
        {
            // If the delegate throws, the clearing and recycling below are skipped and the wrapper
            // never returns to the pool.
            action2(firstArg, secondArg2, thirdArg2, fourthArg3);
            // Values are cleared before Recycle, which drops argument references. Once recycled,
            // another caller may Alloc and Init this wrapper, and clearing afterwards would wipe
            // its new values.
            action2 = null;
            firstArg = default(T1);
            secondArg2 = default(T2);
            thirdArg2 = default(T3);
            fourthArg3 = default(T4);
            // From here on the wrapper belongs to the pool again.
            pool4.Recycle(this);
        }

        /// <summary>
        /// 初始化对象池
        /// </summary>
        /// <param name="pool"></param>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4>> pool)
        {
            // The pool calls this when it creates the wrapper, in both Init and Alloc.
            pool4 = pool;
        }

        /// <summary>
        /// 转成自己能使用的对象
        /// </summary>
        /// <returns></returns>
        public ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4> Downcast()
        {
            // Lets Recycle, which receives the interface type, enqueue the concrete type without a
            // cast.
            return this;
        }
    }

    /// <summary>
    /// 可在客户端对象池分配的Action(带5个参数)
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <typeparam name="T3"></typeparam>
    /// <typeparam name="T4"></typeparam>
    /// <typeparam name="T5"></typeparam>
    public sealed class ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5>>
    {
        /// <summary>
        /// Set only by InitPool, under the same rules as the four-argument wrapper.
        /// </summary>
        ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5>> pool2 = null;

        MyAction<T1, T2, T3, T4, T5> action3 = null;
        T1 firstArg3 = default(T1);
        T2 secondArg4 = default(T2);
        T3 thirdArg4 = default(T3);
        T4 fourthArg = default(T4);
        T5 fifthArg2 = default(T5);

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(MyAction<T1, T2, T3, T4, T5> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
        {
            // Stored until Run clears them; Init must come before every Run.
            action3 = action;
            firstArg3 = t1;
            secondArg4 = t2;
            thirdArg4 = t3;
            fourthArg = t4;
            fifthArg2 = t5;
        }

        /// <summary>
        /// 执行该对象包含的Action
        /// </summary>
        public void Run()
        {
            // A throw here skips clearing and recycling.
            action3(firstArg3, secondArg4, thirdArg4, fourthArg, fifthArg2);
            action3 = null;
            firstArg3 = default(T1);
            secondArg4 = default(T2);
            thirdArg4 = default(T3);
            fourthArg = default(T4);
            fifthArg2 = default(T5);
            // Recycling comes after clearing so a caller reusing the wrapper never has its new
            // arguments wiped.
            pool2.Recycle(this);
        }

        /// <summary>
        /// 初始化对象池
        /// </summary>
        /// <param name="pool"></param>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5>> pool)
        {
            pool2 = pool;
        }

        /// <summary>
        /// 转成自己能使用的对象
        /// </summary>
        /// <returns></returns>
        public ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5> Downcast()
        {
            return this;
        }
    }

    /// <summary>
    /// 可在客户端对象池分配的Action(带6个参数)
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <typeparam name="T3"></typeparam>
    /// <typeparam name="T4"></typeparam>
    /// <typeparam name="T5"></typeparam>
    /// <typeparam name="T6"></typeparam>
    public sealed class ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6>>
    {
        ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6>> pool = null;

        /// <summary>
        /// This field shares its name with the Init parameter, so Init assigns it through this.
        /// </summary>
        MyAction<T1, T2, T3, T4, T5, T6> action = null;
        T1 firstArg4 = default(T1);
        T2 secondArg3 = default(T2);
        T3 thirdArg = default(T3);
        T4 fourthArg2 = default(T4);
        T5 fifthArg3 = default(T5);
        T6 sixthArg2 = default(T6);

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(MyAction<T1, T2, T3, T4, T5, T6> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6)
        {
            this.action = action;
            firstArg4 = t1;
            secondArg3 = t2;
            thirdArg = t3;
            fourthArg2 = t4;
            fifthArg3 = t5;
            sixthArg2 = t6;
        }

        /// <summary>
        /// 执行该对象包含的Action
        /// </summary>
        public void Run()
        {
            // Invoking after Run has already cleared the delegate throws, because the delegate is
            // null until the next Init.
            action(firstArg4, secondArg3, thirdArg, fourthArg2, fifthArg3, sixthArg2);
            action = null;
            firstArg4 = default(T1);
            secondArg3 = default(T2);
            thirdArg = default(T3);
            fourthArg2 = default(T4);
            fifthArg3 = default(T5);
            sixthArg2 = default(T6);
            // Returns the cleared wrapper for the next Alloc.
            pool.Recycle(this);
        }

        /// <summary>
        /// 初始化对象池
        /// </summary>
        /// <param name="pool"></param>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6>> pool)
        {
            this.pool = pool;
        }

        /// <summary>
        /// 转成自己能使用的对象
        /// </summary>
        /// <returns></returns>
        public ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6> Downcast()
        {
            return this;
        }
    }

    /// <summary>
    /// 可在客户端对象池分配的Action(带7个参数)
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <typeparam name="T3"></typeparam>
    /// <typeparam name="T4"></typeparam>
    /// <typeparam name="T5"></typeparam>
    /// <typeparam name="T6"></typeparam>
    /// <typeparam name="T7"></typeparam>
    public sealed class ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6, T7> : IClientConcurrentPoolAllocatedObject<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6, T7>>
    {
        /// <summary>
        /// Bound once by InitPool and kept across reuse.
        /// </summary>
        ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6, T7>> pool3 = null;

        MyAction<T1, T2, T3, T4, T5, T6, T7> m_action = null;
        T1 firstArg2 = default(T1);
        T2 secondArg = default(T2);
        T3 thirdArg3 = default(T3);
        T4 fourthArg4 = default(T4);
        T5 fifthArg = default(T5);
        T6 sixthArg = default(T6);
        T7 seventhArg = default(T7);

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(MyAction<T1, T2, T3, T4, T5, T6, T7> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {
            m_action = action;
            firstArg2 = t1;
            secondArg = t2;
            thirdArg3 = t3;
            fourthArg4 = t4;
            fifthArg = t5;
            sixthArg = t6;
            seventhArg = t7;
        }

        /// <summary>
        /// 执行该对象包含的Action
        /// </summary>
        public void Run()
        {
            // Same sequence as the other wrappers: invoke, clear all seven values, then recycle.
            m_action(firstArg2, secondArg, thirdArg3, fourthArg4, fifthArg, sixthArg, seventhArg);
            m_action = null;
            firstArg2 = default(T1);
            secondArg = default(T2);
            thirdArg3 = default(T3);
            fourthArg4 = default(T4);
            fifthArg = default(T5);
            sixthArg = default(T6);
            seventhArg = default(T7);
            // Clearing happens above this call, so another caller can safely take and refill the
            // wrapper.
            pool3.Recycle(this);
        }

        /// <summary>
        /// 初始化对象池
        /// </summary>
        /// <param name="pool"></param>
        public void InitPool(ClientConcurrentObjectPool<ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6, T7>> pool)
        {
            pool3 = pool;
        }

        /// <summary>
        /// 将 IClientConcurrentPoolAllocatedObjec转成自己能使用的对象
        /// </summary>
        /// <returns></returns>
        public ClientConcurrentPoolAllocatedAction<T1, T2, T3, T4, T5, T6, T7> Downcast()
        {
            return this;
        }
    }
}
