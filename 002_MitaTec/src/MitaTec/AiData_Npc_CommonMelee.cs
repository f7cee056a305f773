using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the common melee npc AI: its current action, the skill it will cast and how long it has stood, walked, taunted or waited (ms).
    /// </summary>
    public class AiData_Npc_CommonMelee
    {
        public int CurAiAction;
        public int SkillToCast;
        public long ChaseStandTime;
        public long ChaseWalkTime;
        public long TauntTime;
        public long WaitTime;
        public long MeetEnemyWalkTime;
        public bool HasMeetEnemy;
        public AiPathData FoundPath = new AiPathData();
    }
}
