using UnityEngine;
using MitaTec;

public class MagicView : NewUIScollView
{
    /// <summary>
    /// Always returns 0; the order comes from InitView's own sort.
    /// </summary>
    public override int CompareCard(object data1, object data2)
    {
        return 0;
    }
}
