/*
 * Ties a logic actor id to the engine GameObject that shows it; each member tolerates a null
 * object, either doing nothing or reporting not visible.
 */
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 表现层角色：逻辑角色id对应的引擎对象，显隐与动作落在对象上。
    /// </summary>
    public class GameActor
    {
        public GameActor(int id, GameObject obj)
        {
            m_ActorId = id;
            m_GameObject = obj;
        }
        public int ActorId()
        {
            return m_ActorId;
        }
        public GameObject Actor
        {
            get { return m_GameObject; }
        }
        public bool Visible
        {
            // Uses activeSelf, so an object whose own flag is on reads as visible even under an
            // inactive parent.
            get { return null != m_GameObject && m_GameObject.activeSelf; }
            set
            {
                if (null != m_GameObject) {
                    m_GameObject.SetActive(value);
                }
            }
        }
        //表现层正在驱动角色移动（此时松开摇杆不打断移动）
        public bool IsGfxMoveControl
        {
            get { return m_IsGfxMoveControl; }
            set { m_IsGfxMoveControl = value; }
        }
        //重新播放对象上的当前动作
        public void UpdateAnim()
        {
            if (null == m_GameObject)
                return;
            // Animation.Play with no argument plays the component's default clip, and an object
            // without an Animation component is left as it is.
            Animation anim = m_GameObject.GetComponent<Animation>();
            if (null != anim) {
                anim.Play();
            }
        }
        //清掉挂在对象上的特效
        public void ResetEntityFX()
        {
            if (null == m_GameObject)
                return;
            // Transform.Find with a plain name searches only direct children, and Object.Destroy
            // removes the FX child at the end of the frame, not at once.
            Transform fx = m_GameObject.transform.Find("FX");
            if (null != fx) {
                Object.Destroy(fx.gameObject);
            }
        }

        private int m_ActorId;
        private GameObject m_GameObject;
        private bool m_IsGfxMoveControl = false;
    }
}
