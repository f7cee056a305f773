/*
 * Creates one GlobalActorCache at type initialization and shares it with every caller through
 * ActorManager.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 表现层的全局缓存。
    /// </summary>
    public static class GlobalCache
    {
        public static GlobalActorCache ActorManager
        {
            get { return s_ActorManager; }
        }

        private static GlobalActorCache s_ActorManager = new GlobalActorCache();
    }
}
