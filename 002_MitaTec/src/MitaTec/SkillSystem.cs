/*
 * Holds one process-wide instance, created when the class initializes, which records through
 * SetPlayerDead whether the player is dead.
 */
namespace MitaTec
{
    /// <summary>
    /// 技能系统：玩家是否处于死亡状态（死亡时不能放技能）。
    /// </summary>
    public class SkillSystem
    {
        public static SkillSystem Instance
        {
            get { return s_Instance; }
        }

        public void SetPlayerDead(bool isDead)
        {
            m_IsPlayerDead = isDead;
        }

        private bool m_IsPlayerDead = false;
        private static SkillSystem s_Instance = new SkillSystem();
    }
}
