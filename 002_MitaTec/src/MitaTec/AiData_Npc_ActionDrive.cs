using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// State of the action-driven npc AI (times in ms): the configured actions, those queued by
    /// events, the running one, and the control-time and meet-enemy counters.
    /// </summary>
    public class AiData_Npc_ActionDrive
    {
        public List<AiActionInfo> Actions = new List<AiActionInfo>();
        public List<AiActionInfo> MaxControlEventActions = new List<AiActionInfo>();
        public List<AiActionInfo> MaxControlEventPlusActions = new List<AiActionInfo>();
        public List<AiActionInfo> GetUpEventActions = new List<AiActionInfo>();
        public Stack<AiActionInfo> ActionStack = new Stack<AiActionInfo>();
        public AiActionInfo ActiveAction;
        public List<int> TargetPriorityQueue = new List<int>();
        public int TargetSelectType;
        public long MaxControlTime;
        public long ControlTime;
        public int LastGfxState;
        public long WaitTime;
        public long MeetEnemyWalkTime;
        public bool HasMeetEnemy;
        public AiPathData FoundPath = new AiPathData();
    }
}
