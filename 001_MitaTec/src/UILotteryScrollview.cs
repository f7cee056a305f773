/*
 * Sorts preview rows by index in ascending order, so they appear in the order BuildDataList made
 * them. Anything that isn't a LotteryPreviewData compares as -1.
 */
using UnityEngine;

public class UILotteryScrollview : NewUIScollView
{
    public override int CompareCard(object data1, object data2)
    {
        LotteryPreviewData Temp1 = data1 as LotteryPreviewData;
        LotteryPreviewData Temp2 = data2 as LotteryPreviewData;
        if (null == Temp1 || null == Temp2)
        {
            return -1;
        }

        if (Temp1.index > Temp2.index)
        {
            return 1;
        }
        else if (Temp1.index == Temp2.index)
        {
            return 0;
        }
        else if (Temp1.index < Temp2.index)
        {
            return -1;
        }
        return -1;
    }
}
