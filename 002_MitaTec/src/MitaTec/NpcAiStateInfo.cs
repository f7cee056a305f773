using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// The AI state of an npc: which AI logic drives it (AiLogic, with its parameters), the state
    /// it is in, its target, home and the logics' own data (AiDatas).
    /// </summary>
    public class NpcAiStateInfo
    {
        public const int c_MaxAiParamNum = 8;

        public int AiLogic;
        public string[] AiParam = new string[c_MaxAiParamNum];
        public bool IsInited;
        public long Time;
        public int Target;
        public int HateTarget;
        public Vector3 HomePos;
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
            for (int i = 0; i < c_MaxAiParamNum; ++i)
            {
                AiParam[i] = null;
            }
            IsInited = false;
            Time = 0;
            Target = 0;
            HateTarget = 0;
            HomePos = Vector3.Zero;
            AiDatas.Clear();
            m_CurState = (int)AiStateId.Idle;
        }

        private int m_CurState = (int)AiStateId.Idle;
    }
}
