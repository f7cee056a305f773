/*
 * Loads resources by path through Resources.Load and keeps one shared copy per path. Object
 * instances are tracked by instance ID back to the path they came from. RecycleObject uses that ID
 * map to put a deactivated GameObject into its path's queue. NewObject(path) takes from that queue
 * before instantiating again. The prefab overload bypasses both maps, so its results cannot be
 * recycled.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 资源：按路径从资源目录加载，加载过的共享同一份；NewObject 实例化一份，RecycleObject 回收（隐藏后留给
    /// 同一路径的下一次 NewObject）。
    /// </summary>
    public static class ResourceSystem
    {
        private static Dictionary<string, Object> s_SharedResources = new Dictionary<string, Object>();
        private static Dictionary<string, Queue<GameObject>> s_FreeObjects = new Dictionary<string, Queue<GameObject>>();
        /// <summary>
        /// Maps an instance ID to the path it was created from; only entries here can be recycled.
        /// </summary>
        private static Dictionary<int, string> s_ObjectPaths = new Dictionary<int, string>();

        public static Object GetSharedResource(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            Object res = null;
            // A cached entry that Unity reports as destroyed compares equal to null and is loaded
            // again.
            if (s_SharedResources.TryGetValue(path, out res) && null != res)
            {
                return res;
            }
            res = Resources.Load(path);
            if (null != res)
            {
                // Failed loads are not cached, so the next call tries Resources.Load again.
                s_SharedResources[path] = res;
            }
            return res;
        }

        public static Object NewObject(string path)
        {
            Queue<GameObject> free;
            if (null != path && s_FreeObjects.TryGetValue(path, out free))
            {
                // Pooled objects destroyed while waiting compare equal to null and are dropped
                // until a live one is found.
                while (free.Count > 0)
                {
                    GameObject reused = free.Dequeue();
                    if (null != reused)
                    {
                        reused.SetActive(true);
                        return reused;
                    }
                }
            }
            Object prefab = GetSharedResource(path);
            if (null == prefab)
            {
                return null;
            }
            Object obj = Object.Instantiate(prefab);
            GameObject go = obj as GameObject;
            if (null != go)
            {
                // Only GameObject instances are tracked, so other instantiated types cannot be
                // recycled.
                s_ObjectPaths[go.GetInstanceID()] = path;
            }
            return obj;
        }

        /// <summary>
        /// 实例化界面上挂着的预制（特效等），不经过按路径的回收池。
        /// </summary>
        public static Object NewObject(Object prefab)
        {
            if (null == prefab)
            {
                return null;
            }
            return Object.Instantiate(prefab);
        }

        /// <summary>
        /// 只回收由 NewObject 创建的对象，其它的返回 false。
        /// </summary>
        public static bool RecycleObject(GameObject obj)
        {
            if (null == obj)
            {
                return false;
            }
            string path;
            if (!s_ObjectPaths.TryGetValue(obj.GetInstanceID(), out path))
            {
                return false;
            }
            obj.SetActive(false);
            // Detached from its parent so that destroying the old parent does not destroy the
            // pooled object.
            obj.transform.parent = null;
            Queue<GameObject> free;
            if (!s_FreeObjects.TryGetValue(path, out free))
            {
                free = new Queue<GameObject>();
                s_FreeObjects.Add(path, free);
            }
            free.Enqueue(obj);
            return true;
        }
    }
}
