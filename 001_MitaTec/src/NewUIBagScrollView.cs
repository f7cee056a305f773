/*
 * Turns a flat item list into rows for a virtual scroll view, one BagVirtualSlotData per row of
 * numPerLine cells. SetBagViewData sorts the list in place with the comparer chosen by
 * CurSortType. It then fills the inherited m_itemDataList with rows. Subclasses supply the
 * comparers by overriding SortFuc0 to SortFuc4, and the per-item flag by overriding IsCanCompound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// One row: items and m_isCanCompound are parallel lists with one entry per cell.
/// </summary>
public class BagVirtualSlotData<T> {
    public List<T> items = new List<T>();
    public List<bool> m_isCanCompound = new List<bool>();
}

public class NewUIBagScrollView<T>:NewUIScollView
{
    protected List<T> m_gemsList = new List<T>();
    private int m_curSortType = 0;
    public int numPerLine = 6;

    public int CurSortType
    {
        get { return m_curSortType; }
        set { m_curSortType = value; }
    }

    public virtual int SortFuc0(T data1, T data2)
    {
        return -1;
    }

    public virtual int SortFuc1(T data1, T data2)
    {
        return -1;
    }

    public virtual int SortFuc2(T data1, T data2)
    {
        return -1;
    }

    public virtual int SortFuc3(T data1, T data2)
    {
        return -1;
    }

    public virtual int SortFuc4(T data1, T data2)
    {
        return -1;
    }

    public virtual void GetBagViewData()
    {

    }

    public void SetBagViewData(List<T> gemsList)
    {
        m_itemDataList.Clear();
        
        // The sort changes the caller's list; a sort type outside 0 to 4 keeps the given order.
        switch (m_curSortType)
        {
            case 0://全部
                gemsList.Sort(SortFuc0);
                break;
            case 1:
                gemsList.Sort(SortFuc1);
                break;
            case 2:
                gemsList.Sort(SortFuc2);
                break;
            case 3:
                gemsList.Sort(SortFuc3);
                break;
            case 4:
                gemsList.Sort(SortFuc4);
                break;
        }
        

        //填加虚拟装备
        double rows = Math.Ceiling((double)(gemsList.Count) / (double)numPerLine);
        // rows is the item count divided by numPerLine, rounded up: 13 items with 6 per line give
        // 3 rows.
        for (int row = 0; row < rows; row++)
        {
            BagVirtualSlotData<T> temp = new BagVirtualSlotData<T>();
            m_itemDataList.Add(temp);
        }
        // An empty list gives no rows, so this returns before row 0 is indexed.
        if (m_itemDataList.Count == 0)
            return;
        BagVirtualSlotData<T> vsd = m_itemDataList[0] as BagVirtualSlotData<T>;
        int index = 0;
        // Walks every cell of every row, so the last row is padded: with 13 items and 6 per line,
        // cells 13 to 17 get default(T) and a false flag, 18 cells in all.
        for (int item = 0; item < (rows * numPerLine); item++)
        {
            // Every numPerLine cells, the next row becomes the one being filled.
            if (item % numPerLine == 0)
            {
                vsd = m_itemDataList[index] as BagVirtualSlotData<T>;
                index++;
            }
            if (item < gemsList.Count)
            {
                vsd.items.Add(gemsList[item]);
                vsd.m_isCanCompound.Add(IsCanCompound(gemsList[item]));
            }
            else
            {
                vsd.items.Add(default(T));
                vsd.m_isCanCompound.Add(false);
            }
        }
    }

    public virtual bool IsCanCompound(T t)
    {
        return false;
    }

}
