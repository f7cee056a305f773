
/// <summary>
/// Recharge activity kinds stored in a byte, with Normal as 0 and Daily as 1.
/// </summary>
public enum ActivityRechargeType :byte
{
    Normal,
    Daily,
}
