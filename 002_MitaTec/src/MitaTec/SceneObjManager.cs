/*
 * Singleton cache of SceneObj by id, kept in step with the graphics layer: FindObj returns the
 * cached object, creating it on first request, only while LogicForGfxThread still has an object
 * for that id.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 场景对象表：表现层有该角色id的对象时，第一次取时建立它的场景对象（表现层对象id与角色id相同）。
    /// </summary>
    public sealed class SceneObjManager
    {
        public static SceneObjManager Instance
        {
            get { return s_Instance; }
        }

        //表现层没有该对象时为null
        public SceneObj FindObj(int id)
        {
            // Dropping the entry means a recreated object with the same id starts with a new,
            // empty state record.
            if (null == LogicForGfxThread.GetGameObject(id)) {
                m_Objs.Remove(id);
                return null;
            }
            SceneObj obj;
            if (!m_Objs.TryGetValue(id, out obj)) {
                obj = new SceneObj(id);
                m_Objs[id] = obj;
            }
            return obj;
        }

        private Dictionary<int, SceneObj> m_Objs = new Dictionary<int, SceneObj>();
        private static SceneObjManager s_Instance = new SceneObjManager();
    }
}
