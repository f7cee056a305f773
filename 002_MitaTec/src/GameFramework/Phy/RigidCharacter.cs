/*
 * Keeps a character's id, a combat flag that starts true and can only be cleared, and a start time
 * in local milliseconds that reads 0 until SetBrushInterval is first called.
 */
using MitaTec;

namespace GameFramework.Phy
{
    /// <summary>
    /// 角色在逻辑层的物理体：是否在战斗状态，以及刷新间隔从何时起算（本地毫秒）。
    /// </summary>
    public class RigidCharacter
    {
        public RigidCharacter(int id)
        {
            m_Id = id;
        }
        public int GetId()
        {
            return m_Id;
        }
        public bool IsInCombat
        {
            get { return m_IsInCombat; }
        }
        public long BrushIntervalStartTime
        {
            get { return m_BrushIntervalStartTime; }
        }
        //退出战斗状态
        public void SetExitCombatState()
        {
            m_IsInCombat = false;
        }
        //刷新间隔从现在重新起算
        public void SetBrushInterval()
        {
            // Overwrites any earlier start, so each call restarts the interval.
            m_BrushIntervalStartTime = TimeUtility.GetLocalMilliseconds();
        }

        private int m_Id;
        private bool m_IsInCombat = true;
        private long m_BrushIntervalStartTime;
    }
}
