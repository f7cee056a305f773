/*
 * Lists the possible combine results. GetViewData turns a list of item ids into ItemConfig
 * entries, skipping ids that have no config, and hands them to the bag scroll view. SortFuc0
 * orders higher ids first.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;


public class SuperCompoundPreView : NewUIBagScrollView<ItemConfig>
{
    /// <summary>
    /// Sorts descending by m_ItemId, so an item with id 9 comes before one with id 4, and equal ids
    /// return 0.
    /// </summary>
    public override int SortFuc0(ItemConfig item1, ItemConfig item2)
    {
        if (item1.m_ItemId < item2.m_ItemId)
            return 1;
        else if (item1.m_ItemId > item2.m_ItemId)
            return -1;

        return 0;
    }
    /// <summary>
    /// Always returns 0, whatever the arguments.
    /// </summary>
    public override int CompareCard(object data1, object data2)
    {
        return 0;
    }

    public void GetViewData(List<int> list)
    {
        m_gemsList.Clear();
        m_itemDataList.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            ItemConfig ic = ItemConfigProvider.Instance.GetItemConfig(list[i]);
            if (ic == null)
                continue;
            m_gemsList.Add(ic);
        }
        SetBagViewData(m_gemsList);
    }
}
