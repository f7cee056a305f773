using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the Bluelf npc AI: its current action and how long it has stood, walked, taunted, escaped or waited (ms).
    /// </summary>
    public class AiData_Npc_Bluelf
    {
        public int CurAiAction;
        public long ChaseStandTime;
        public long ChaseWalkTime;
        public long EscapeTime;
        public long TauntTime;
        public long WaitTime;
        public long MeetEnemyWalkTime;
        public bool HasMeetEnemy;
        public AiPathData FoundPath = new AiPathData();
    }
}
