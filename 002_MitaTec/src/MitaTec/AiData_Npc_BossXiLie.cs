using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the XiLie boss AI: its skills and combos, the combo being cast and how long it has been under control (ms).
    /// </summary>
    public class AiData_Npc_BossXiLie
    {
        public int MeeleSkill;
        public int RangeSkill;
        public int DecontrolSkill;
        public int[] DecontrolCombo;
        public int[] MeeleCombo;
        public int[] FlyCombo;
        public int[] StandCombo;
        public int[] CurSkillCombo;
        public int CurSkillComboIndex;
        public bool IsInDecontrolCombo;
        public long ControlTime;
        public long WaitTime;
        public bool HasMeetEnemy;
        public AiPathData FoundPath = new AiPathData();
    }
}
