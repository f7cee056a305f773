/*
 * Registers presentation objects and their shared info under integer ids, so later requests can
 * resolve an id to them. Two dictionaries are kept side by side, and every read and write of them
 * is done under s_ObjectLock, so calls may come from different threads. PlayerSelf and
 * PlayerSelfInfo are shortcuts that look up s_PlayerSelfId in these tables.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 表现层的对象表：表现层创建角色或对象时按id登记对象和它的共享信息，界面与逻辑层的请求按id找到它们。
    /// </summary>
    public static partial class LogicForGfxThread
    {
        public static GameObject PlayerSelf
        {
            get { return GetGameObject(s_PlayerSelfId); }
        }
        public static SharedGameObjectInfo PlayerSelfInfo
        {
            get { return GetSharedGameObjectInfo(s_PlayerSelfId); }
        }
        public static int PlayerSelfId
        {
            get { return s_PlayerSelfId; }
            set { s_PlayerSelfId = value; }
        }

        public static GameObject GetGameObject(int id)
        {
            // null != obj uses Unity's overloaded comparison, so an object destroyed after it was
            // registered also returns null.
            lock (s_ObjectLock) {
                GameObject obj;
                if (s_GameObjects.TryGetValue(id, out obj) && null != obj) {
                    return obj;
                }
                return null;
            }
        }
        public static SharedGameObjectInfo GetSharedGameObjectInfo(int id)
        {
            lock (s_ObjectLock) {
                SharedGameObjectInfo info;
                s_SharedInfos.TryGetValue(id, out info);
                return info;
            }
        }

        /// <summary>
        /// 表现层登记一个对象（info可为null）
        /// </summary>
        public static void RememberGameObject(int id, GameObject obj, SharedGameObjectInfo info)
        {
            lock (s_ObjectLock) {
                // This overwrites any earlier entry for the id. A null info removes the old shared
                // info, so a new object is never paired with a previous object's info.
                s_GameObjects[id] = obj;
                if (null != info) {
                    s_SharedInfos[id] = info;
                } else {
                    s_SharedInfos.Remove(id);
                }
            }
        }
        public static void ForgetGameObject(int id)
        {
            lock (s_ObjectLock) {
                s_GameObjects.Remove(id);
                s_SharedInfos.Remove(id);
            }
        }

        private static object s_ObjectLock = new object();
        private static Dictionary<int, GameObject> s_GameObjects = new Dictionary<int, GameObject>();
        private static Dictionary<int, SharedGameObjectInfo> s_SharedInfos = new Dictionary<int, SharedGameObjectInfo>();
        /// <summary>
        /// -1 means no player is set. This field is read and written without the lock.
        /// </summary>
        private static int s_PlayerSelfId = -1;
    }
}
