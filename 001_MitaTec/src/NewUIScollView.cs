/*
 * Implements a recycled vertical list. At most containNums item GameObjects are created from the
 * shared resource m_strItemName and reused to show any number of entries in m_itemDataList; each
 * item's NewViewSlot holds the data index it shows. InitItemList or InitAssignItemList sorts the
 * data with CompareCard, hides every item and lays them out from the top. Each UpdateImpl then
 * compares the panel position with the first and last items and moves one item from one end to the
 * other, binding it to the neighbouring index. RefreshView rebinds the current items after the
 * data changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class NewUIScollView : UIBase
{
    public UIGrid grid;
    public UIScrollView m_view;
    /// <summary>
    /// Number of pooled items handed out since the last ClearItem; also the row number at which the
    /// next item is placed.
    /// </summary>
    private int m_IdxGcList = 0;

    /// <summary>
    /// Pooled items in screen order, topmost first; UpdateImpl rotates the list so it stays in that
    /// order.
    /// </summary>
    private List<GameObject> m_itemList = new List<GameObject>();//item资源对象列表
    public List<object> m_itemDataList = new List<object>();
    private List<NewViewSlot> m_itemSlots = new List<NewViewSlot>();
    /// <summary>
    /// Panel y at rest, the reference position for IsShowFirst and IsShowLast.
    /// </summary>
    public float m_scrollViewInitY = 202f;

    /// <summary>
    /// Pool size; recycling in UpdateImpl waits until this many items exist.
    /// </summary>
    public int containNums = 10;

    public string m_strItemName = String.Empty;
    //滚动条相关参数
    public int m_height = 78;
    /// <summary>
    /// Visible height of the view, added when testing whether the bottom item has been reached.
    /// </summary>
    public int m_viewheight = 444;

    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
           UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public virtual void AddSubscribe()
    {
        // Lets the global ge_ui_unsubscribe event call UnSubscribe; the handle is kept in
        // m_EventList.
        object handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }
    }

    protected override void StartImpl()
    {
        try
        {
           
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //滚动条位置判别，计算item位置
    protected override void UpdateImpl()
    {
        try
        {
            // With fewer than containNums items, every entry already has its own item and nothing
            // needs recycling.
            if (m_itemList.Count < containNums)
            {
                return;
            }
            // At most one item moves per frame, and the top check wins when both tests hold.
            if (IsShowFirst())//显示第一个Item
            {
                NewViewSlot vs0 = m_itemList[0].GetComponent<NewViewSlot>();

                if (vs0 == null)
                {
                    return;
                }

                // At the top of the data the first item already shows index 0, so nothing moves.
                if (vs0.GetCurIndex() <= 0)
                {
                    return;
                }

                int temp = vs0.GetCurIndex() - 1;

                if (temp < 0)
                {
                    return;
                }

                // Takes the bottom item, binds it to the index just above the first item, places
                // it one row higher and moves it to the front of the list.
                GameObject itemPre = m_itemList[containNums-1];
                NewViewSlot vs = itemPre.GetComponent<NewViewSlot>();

                if (vs == null)
                {
                    return;
                }



                if (temp < m_itemDataList.Count)
                {
                    vs.SetCurIndex(temp);
                    vs.InitItem(m_itemDataList[temp]);
                }

                itemPre.transform.localPosition = new Vector3(
                    m_itemList[0].transform.localPosition.x,
                    m_itemList[0].transform.localPosition.y + m_height,
                    m_itemList[0].transform.localPosition.z);

                m_itemList.RemoveAt(containNums - 1);
                m_itemList.Insert(0, itemPre);

            }
            else if (IsShowLast())//显示最后一个Item
            {
               
                NewViewSlot vs0 = m_itemList[containNums - 1].GetComponent<NewViewSlot>();
                if (vs0 == null)
                {
                    return;
                }

                // At the bottom of the data the last item already shows the last index, so nothing
                // moves.
                int temp = vs0.GetCurIndex() + 1;

                if (temp >= m_itemDataList.Count)
                {
                    return;
                }

                if (m_itemList.Count == 0)
                {
                    return;
                }

                // Takes the top item, binds it to the index after the last item, places it one row
                // lower and moves it to the end of the list.
                GameObject itemNext = m_itemList[0];
                NewViewSlot vs = itemNext.GetComponent<NewViewSlot>();
                if (vs == null)
                {
                    return;
                }

                if (temp < m_itemDataList.Count && temp > 0)
                {
                    vs.SetCurIndex(temp);
                    vs.InitItem(m_itemDataList[temp]);
                }

                itemNext.transform.localPosition = new Vector3(
                    m_itemList[containNums - 1].transform.localPosition.x,
                    m_itemList[containNums - 1].transform.localPosition.y - m_height,
                    m_itemList[containNums - 1].transform.localPosition.z);

                m_itemList.RemoveAt(0);
                m_itemList.Add(itemNext);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    //是否显示第一个
    private bool IsShowFirst()
    {
        bool re = false;
        if (m_itemList.Count <= 0)
        {
            return re;
        }
        Vector3 pos = gameObject.transform.localPosition;
        // Item y values go negative downwards, so -y is the first item's depth. Example: rest 202,
        // panel at 300, first item at y -156 gives 98 < 156, so the top needs filling.
        if (pos.y - m_scrollViewInitY < -m_itemList[0].transform.localPosition.y)
        {
            re = true;
        }
        return re;
    }
    //是否显示最后一个
    private bool IsShowLast()
    {
        bool re = false;
        if (m_itemList.Count <= 0)
        {
            return re;
        }
        Vector3 pos = gameObject.transform.localPosition;
        // The right side is the depth just below the last item: with the last item at y -702 it is
        // 780, so with m_viewheight 444 this turns true once the panel has moved more than 336
        // from rest.
        if ((pos.y - m_scrollViewInitY + m_viewheight) > (-(m_itemList[containNums - 1].transform.localPosition.y - m_height)))
        {
            re = true;
        }
        return re;
    }

    public void SetDataList(List<object> list)
    {
    }

    /// <summary>
    /// Lays the entries out from index 0, then lets the UIScrollView reset its scroll position.
    /// </summary>
    public void InitItemList()
    {
        m_itemDataList.Sort(CompareCard);
        InitGridItem(m_itemDataList);
        m_view.ResetPosition();
    }

    private void InitGridItem(List<object> list)
    {
        ClearItem();

        // Null entries use no pool item, but i still records each entry's position in the data
        // list; once the pool is used up, AddItem skips the remaining entries.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            AddItem(list[i], i);
        }
    }

    public void InitAssignItemList()
    {
        m_itemDataList.Sort(CompareCard);
        //由页面找出页面需要显示的item位置
        int start = GetStartItemIndex();
        // GetStartItemIndex returns -1 here, meaning start from the top; a subclass can return a
        // data index so that the first item shows that entry.
        if (start == -1)
        {
            InitGridItem(m_itemDataList);
        }
        else
        {
            InitGridItem(m_itemDataList, start);
        }
        m_view.ResetPosition();

    }

    protected virtual int GetStartItemIndex()
    {
        return -1;
    }

    private void InitGridItem(List<object> list, int start)
    {
        ClearItem();

        for (int i = start; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            AddItem(list[i], i);
        }
    }


    //data中包含item类型
    private void AddItem(object data, int index)
    {
        GameObject go = null;
        go = GetGcObject();

        if (go == null)
        {
            return;
        }

        NewViewSlot vs = go.GetComponent<NewViewSlot>();
        if (vs != null)
        {
            vs.SetCurIndex(index);
            vs.InitItem(data);
        }

    }

    //获取可用的GO
    private GameObject GetGcObject()
    {
        GameObject go = null;

        // When containNums items have already been handed out, this returns null and the caller
        // skips the entry.
        if (m_IdxGcList >= containNums)
        {
            return go;
        }



        // Reuses the pooled item for this slot if one exists, otherwise creates one under the
        // grid. Either way it sits at row m_IdxGcList: with m_height 78, the item at index 2 goes
        // to y = -156.
        if (m_IdxGcList < m_itemList.Count)
        {
            go = m_itemList[m_IdxGcList];
            go.transform.localPosition = new Vector3(0, -m_IdxGcList * m_height, 0);
        }
        else
        {
            object obj = ResourceSystem.GetSharedResource(m_strItemName);

            go = obj as GameObject;
            go = NGUITools.AddChild(grid.gameObject, go);
            go.transform.localPosition = new Vector3(0, -m_IdxGcList * m_height, 0);
            m_itemList.Add(go);

        }
        m_IdxGcList++;
        NGUITools.SetActive(go, true);
        return go;
    }

    public void ClearItem()
    {
        if (m_itemList != null)
        {
            for (int i = 0; i < m_itemList.Count; i++)
            {
                // A null item ends the loop, and later items are left as they are.
                if (m_itemList[i] == null)
                {
                    break;
                }
                NewViewSlot vs = m_itemList[i].GetComponent<NewViewSlot>();

                if (vs != null)
                {
                    vs.ClearItem();
                }

                NGUITools.SetActive(m_itemList[i], false);

            }
            // Resetting the counter makes the next GetGcObject calls reuse items from the first
            // one.
            m_IdxGcList = 0;
        }
    }

    /// <summary>
    /// The base comparer treats all entries as equal; subclasses override it to set the order used
    /// by both init methods.
    /// </summary>
    public virtual int CompareCard(object data1, object data2)
    {
        return 0;
    }

    void GridSortGod()
    {
        if (null != grid)
        {
            UIGrid uiGrid = grid.GetComponent<UIGrid>();
            if (null != uiGrid)
            {
                grid.Reposition();
            }
        }
    }

    public void RefreshView()
    {
        // Rebuilds from scratch when the pool is empty, the data fits without recycling, or fewer
        // than containNums items were handed out.
        if (m_itemList.Count == 0 || m_itemDataList.Count <= containNums || m_IdxGcList < containNums)
        {
            InitItemList();
            return;
        }


        NewViewSlot vs = m_itemList[m_itemList.Count - 1].GetComponent<NewViewSlot>();

        int slotIndex = vs.GetCurIndex();
        // If the data has shrunk below the bottom item's index, items are rebound upwards from the
        // last entry: with 15 entries and 10 items, the bottom shows 14 and the top 5.
        if (slotIndex >= m_itemDataList.Count)
        {
            slotIndex = m_itemDataList.Count - 1;

            int count = 0;
            for (int i = m_itemList.Count - 1; i >= 0; i--)
            {
                vs = m_itemList[i].GetComponent<NewViewSlot>();
                vs.SetCurIndex(slotIndex - count);
                vs.InitItem(m_itemDataList[slotIndex - count]);
                count++;
            }

        }
        else
        {
            // Otherwise each item keeps its index and reloads that entry's current data when the
            // index is still in range.
            for (int i = m_itemList.Count - 1; i >= 0; i--)
            {
                vs = m_itemList[i].GetComponent<NewViewSlot>();
                if (vs.GetCurIndex() < m_itemDataList.Count)
                {
                    vs.InitItem(m_itemDataList[vs.GetCurIndex()]);
                }
            }
        }
    }

}

//可以进行数据初始化的数据
public class NewViewSlot : UIBase
{
    
    /// <summary>
    /// Overridden to display one data entry; the scroll view calls it each time the item is bound
    /// or rebound.
    /// </summary>
    public virtual void InitItem(object data)
    {
    }
    public virtual void ClearItem()
    {
    }

    public int GetCurIndex()
    {
        return m_curIndex;
    }

    public void SetCurIndex(int value)
    {
        m_curIndex = value;
    }

    /// <summary>
    /// Data index this item currently shows, set by the scroll view before it calls InitItem.
    /// </summary>
    int m_curIndex = 0;
   
}
