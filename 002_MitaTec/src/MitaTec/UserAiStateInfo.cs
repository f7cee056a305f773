using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// The AI state of a player character (auto fight, robots): the logic, the state it is in,
    /// its target and where it goes, and the logics' own data (AiDatas).
    /// </summary>
    public class UserAiStateInfo
    {
        public int AiLogic;
        public bool IsInited;
        public long Time;
        public int Target;
        public float AttackRange;
        public bool IsAttacked;
        public Vector3 TargetPos;
        public bool IsTargetPosChanged;
        public Vector3 HomePos;
        public bool IsJoyStickMoving;
        public int SceneId;
        public long PauseStartTime;
        public long PauseTime;
        public TypedDataCollection AiDatas = new TypedDataCollection();

        public int CurState
        {
            get { return m_CurState; }
        }

        public void ChangeToState(int state)
        {
            m_CurState = state;
        }

        public void Reset()
        {
            AiLogic = 0;
            IsInited = false;
            Time = 0;
            Target = 0;
            AttackRange = 0;
            IsAttacked = false;
            TargetPos = Vector3.Zero;
            IsTargetPosChanged = false;
            HomePos = Vector3.Zero;
            IsJoyStickMoving = false;
            SceneId = 0;
            PauseStartTime = 0;
            PauseTime = 0;
            AiDatas.Clear();
            m_CurState = (int)AiStateId.Idle;
        }

        private int m_CurState = (int)AiStateId.Idle;
    }
}
