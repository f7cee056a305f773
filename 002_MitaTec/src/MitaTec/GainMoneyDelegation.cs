namespace MitaTec
{
    /// <summary>
    /// 角色获得金钱的通知，参数与WorldSystem.OnUserGainMoney一致
    /// </summary>
    public delegate void GainMoneyDelegation(int a, int b);
}
