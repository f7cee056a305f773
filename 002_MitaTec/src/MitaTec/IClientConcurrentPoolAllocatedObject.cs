namespace MitaTec
{
    /// <summary>
    /// 可在客户端并发对象池分配的对象
    /// </summary>
    /// <typeparam name="T">对象自己的类型</typeparam>
    public interface IClientConcurrentPoolAllocatedObject<T> where T : IClientConcurrentPoolAllocatedObject<T>, new()
    {
        /// <summary>
        /// 初始化对象池
        /// </summary>
        void InitPool(ClientConcurrentObjectPool<T> pool);
        /// <summary>
        /// 转成自己能使用的对象
        /// </summary>
        T Downcast();
    }
}
