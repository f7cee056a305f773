/*
 * Feeds the compound window's bag scroll view: GetBagViewData clears the inherited lists, collects
 * every item of the current role whose config lists at least one magic type and hands that list to
 * SetBagViewData. SortFuc0 and SortFuc1 are the comparers offered to the base view.
 */
using UnityEngine;
using MitaTec;

//**************   背包中的ScrollView 数据修改过程中渐渐转向这份代码  **********

public class MagicCompoundView : NewUIBagScrollView<ItemDataInfo>
{
    /// <summary>
    /// Always returns 0, so this comparison gives no real ordering.
    /// </summary>
    public override int CompareCard(object data1, object data2)
    {
        return 0;
    }

    public override int SortFuc1(ItemDataInfo item1, ItemDataInfo item2)
    {
        // Orders by ItemGuid descending, then by m_ItemId descending; for example guid 40 comes
        // before guid 12.
        if (item1.ItemGuid > item2.ItemGuid)
            return -1;
        else if (item1.ItemGuid < item2.ItemGuid)
            return 1;

        if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
            return 1;
        else if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
            return -1;
        return 0;
    }

    public override int SortFuc0(ItemDataInfo item1, ItemDataInfo item2)
    {
        // Orders by m_PropertyRank descending, then m_ItemId descending: rank 3 precedes rank 2,
        // and at equal rank id 105 precedes 101.
        if (item1.ItemConfig.m_PropertyRank > item2.ItemConfig.m_PropertyRank)
            return -1;
        else if (item1.ItemConfig.m_PropertyRank < item2.ItemConfig.m_PropertyRank)
            return 1;

        if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
            return 1;
        else if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
            return -1;
        return 0;
    }

    /// <summary>
    /// 获取bag数据
    /// </summary>
    public override void GetBagViewData()
    {
        m_gemsList.Clear();
        m_itemDataList.Clear();
        RoleInfo ri = (MitaTec.LobbyClient.Instance.CurrentRole);
        if (ri != null)
        {
            for (int i = 0; i < ri.Items.Count; ++i)
            {
                if (ri.Items[i] == null || ri.Items[i].ItemConfig == null)
                {
                    continue;
                }

                if (ri.Items[i].ItemConfig.m_MagicType.Count > 0)
                {
                    ItemDataInfo item = new ItemDataInfo(0);
                    // The placeholder built above is replaced by the GetItemData lookup for the
                    // same guid; that result is what gets listed.
                    item = ri.GetItemData(ri.Items[i].ItemGuid);
                    m_gemsList.Add(item);  //依然用的成员参数
                }
            }
        }
        SetBagViewData(m_gemsList);
    }

}
