using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the player's auto fight: the home position of each combat stage, the stage it is in and when it last cast (ms).
    /// </summary>
    public class AiData_UserSelf_Autofight
    {
        public List<Vector3> StageHomePos = new List<Vector3>();
        public int CurCombatStage;
        public long LastUseSkillTime;
        public long UseSkillInterval;
        public AiPathData FoundPath = new AiPathData();
    }
}
