using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the devil warrior boss AI: its skills, the combo being cast and how long it has been under control (ms).
    /// </summary>
    public class AiData_Npc_BossDevilWarrior
    {
        public int MeeleSkill;
        public int RangeSkill;
        public int FlyMeeleSkill;
        public int FlyRangeSkill;
        public int DecontrolSkill;
        public int[] DecontrolCombo;
        public int[] CurSkillCombo;
        public int CurSkillComboIndex;
        public long ControlTime;
        public long WaitTime;
        public bool HasMeetEnemy;
        public AiPathData FoundPath = new AiPathData();
    }
}
