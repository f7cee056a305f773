// Stand-in for the Unity engine (Coroutine and the yield instructions a coroutine can wait on).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
        // True while a coroutine that yielded this must keep waiting (checked once per frame after Update).
        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        // What the coroutine waits on now.
        internal object m_Wait;
        internal int m_ResumeFrame;
        internal float m_ResumeTime;
        internal bool m_AtEndOfFrame;

        internal Coroutine()
        {
        }

        internal override bool KeepWaiting
        {
            get { return !m_Done; }
        }
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress
        {
            get { return m_IsDone ? 1f : m_Progress; }
        }

        /// <summary>
        /// Only stored; RunLevelLoads takes requests in queue order and never reads it, while Unity
        /// uses it to order queued asynchronous operations.
        /// </summary>
        public int priority { get; set; }

        public bool allowSceneActivation { get; set; } = true;

        internal override bool KeepWaiting
        {
            get { return !m_IsDone; }
        }

        internal void SetDone()
        {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }
}
