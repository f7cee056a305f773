public enum UISkillState
{
    /// <summary>
    /// Unlock is 0, so an unset UISkillState reads as Unlock.
    /// </summary>
    Unlock = 0,//解锁
    CanLock, //可解锁
    CanLevelUp,//可升级
}
