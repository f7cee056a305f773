/*
 * Fills and orders rows of the bag scroll list. Each row holds five child cells named BagItemCell0
 * to BagItemCell4, and InitItem fills them from the row's item list while emptying the cells left
 * over. BagUIScrollView sorts rows by their index in ascending order.
 */
using System;
using UnityEngine;

public class BagUIScrollCell : NewViewSlot
{
    public override void InitItem(object data)
    {
        // data must be a BagUIScrollViewData; its items list is read for every cell found.
        BagUIScrollViewData shuShanViewData = data as BagUIScrollViewData;

        // With 3 items, cells 0 to 2 show items and cells 3 and 4 get Init(null), which empties
        // them.
        for (int index = 0; index < 5; index++)
        {
            Transform tf = this.transform.Find("BagItemCell" + index);
            if (null != tf)
            {
                UIBagItemCell cell = tf.GetComponent<UIBagItemCell>();
                if (cell != null)
                {
                    if (index < shuShanViewData.items.Count)
                    {
                        cell.Init(shuShanViewData.items[index]);
                    }
                    else
                    {
                        cell.Init(null);
                    }
                }
            }
        }
    }
}


public class BagUIScrollView : NewUIScollView
{
    public override int CompareCard(object data1, object data2)
    {
        BagUIScrollViewData shuShanViewData1 = data1 as BagUIScrollViewData;
        BagUIScrollViewData shuShanViewData2 = data2 as BagUIScrollViewData;

        // Orders rows by ascending index: indices 2 and 5 compare as -1.
        if (shuShanViewData1.index < shuShanViewData2.index)
            return -1;
        else if (shuShanViewData1.index > shuShanViewData2.index)
            return 1;
        else
            return 0;
    }

}
