/*
 * Wraps a Unity GameObject as a camera look-at target and reports its world position and whether
 * it has gone away.
 */
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 助手红点实体：镜头看向它的对象，对象没了就算结束。
    /// </summary>
    public class EntityAssistantRedPoint
    {
        public EntityAssistantRedPoint(GameObject obj)
        {
            m_GameObject = obj;
        }
        public void GetLookAt(out float x, out float y, out float z)
        {
            // Unity's overloaded null comparison also treats a destroyed object as null, so a
            // destroyed object reports the origin.
            if (null != m_GameObject) {
                Vector3 pos = m_GameObject.transform.position;
                x = pos.x;
                y = pos.y;
                z = pos.z;
            } else {
                x = 0;
                y = 0;
                z = 0;
            }
        }
        public bool IsFinished()
        {
            return null == m_GameObject || !m_GameObject.activeSelf;
        }

        private GameObject m_GameObject;
    }
}
