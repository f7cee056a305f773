/// <summary>
/// Which recharge view to open, from Recharge_t at 0 to FirstPay_t at 3.
/// </summary>
public enum RechargeOpenType
{
    Recharge_t = 0,
    Vip_t,
    Activity_t,
    FirstPay_t,
}
