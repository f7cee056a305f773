using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the common boss AI (times in ms).
    /// </summary>
    public class AiData_Npc_CommonBoss
    {
        public long ControlTime;
        public long LastUseSkillTime;
        public long WaitTime;
        public bool HasMeetEnemy;
        public AiPathData FoundPath = new AiPathData();
    }
}
