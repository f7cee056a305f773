using UnityEngine;
using MitaTec;

public class GemsView : NewUIScollView
{
    /// <summary>
    /// All rows compare as 0, so the view does not reorder rows. The order comes from GemsPanel's
    /// sort.
    /// </summary>
    public override int CompareCard(object data1, object data2)
    {
        return 0;
    }
}
