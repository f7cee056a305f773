/*
 * Scroll view that orders its entries by ascending BagUIScrollViewData index. Equal indexes
 * compare as 0, so the sorter decides their order.
 */
using MitaTec;
using UnityEngine;

public class TalentCardLevelUpView : NewUIScollView
{
    public override int CompareCard(object data1, object data2)
    {
        BagUIScrollViewData d1 = data1 as BagUIScrollViewData;
        BagUIScrollViewData d2 = data2 as BagUIScrollViewData;

        if (d1.index < d2.index)
        {
            return -1;
        }
        else if (d1.index > d2.index)
        {
            return 1;
        }
        return 0;
    }
}
