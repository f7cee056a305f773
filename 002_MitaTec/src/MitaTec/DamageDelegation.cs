namespace MitaTec
{
    /// <summary>
    /// 角色受到伤害的通知，参数与WorldSystem.OnNpcDamage/OnUserDamage一致
    /// </summary>
    public delegate void DamageDelegation(int a, int b, bool c, bool d, int e, int f);
}
