using UnityEngine;
using MitaTec;

public class PaymentRebateView : NewUIScollView
{
    /// <summary>
    /// Always returns 0, so the sort gives no order of its own.
    /// </summary>
    public override int CompareCard(object data1, object data2)
    {
        return 0;
    }
}
