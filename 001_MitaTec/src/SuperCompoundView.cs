/*
 * Lists the current role's bag items for a compound screen, filtered by the selected tab. Setting
 * Tab rebuilds the list through GetBagViewData, which walks the role's items, skips null entries
 * and entries without a config, keeps those that IsTabItem accepts, and passes the result to
 * SetBagViewData. IsTabItem maps each tab to a predicate on the item config's m_ShowType, and the
 * T_other tab takes every show type that no other tab claims. IsCanCompound asks
 * ItemCombineConfigProvider whether a single item's stack can be combined.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

using MitaTec;
using MitaTec.Network;

public class SuperCompoundView : NewUIBagScrollView<ItemDataInfo>
{
    /// <summary>
    /// Starts on T_Refine, so a new view lists refine items the first time GetBagViewData runs.
    /// </summary>
    private SuperCompoundTab m_tab = SuperCompoundTab.T_Refine;
    public SuperCompoundTab Tab
    {
        get { return m_tab; }
        set
        {
            m_tab = value;

            // The list is rebuilt on every assignment, even when the tab value does not change.
            GetBagViewData(); 
        }
    }

    //排序 
    public override int CompareCard(object data1, object data2)
    {
        // Always returns 0, so every pair of cards compares as equal.
        return 0;
    }


    //玩家自制的排序
    public override int SortFuc0(ItemDataInfo item1,ItemDataInfo item2)
    {
        // Orders items descending: higher m_CombineMark first, then higher m_ItemId. For example,
        // marks 2 and 5 return 1, which puts the mark-5 item ahead; equal mark and id return 0.
        if (item1.ItemConfig.m_CombineMark < item2.ItemConfig.m_CombineMark)
        {
            return 1;
        }
        else if (item1.ItemConfig.m_CombineMark > item2.ItemConfig.m_CombineMark)
        {
            return -1;
        }
        else if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
        {
            return 1;
        }
        else if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
        {
            return -1;
        }
        return 0;
    }

    //更加合成表数据对是否能合成判断
    public override bool IsCanCompound(ItemDataInfo idi)
    {
        bool ret = false;

        int combCount = 0;
        ItemCombineConfig icc;
        // Builds a one-entry map from this item's id to its stack count. The result is true only
        // when the provider returns a config and a positive combine count.
        Dictionary<int, int> lmi = new Dictionary<int, int>();
        lmi.Add(idi.ItemId, idi.ItemNum);
        ItemCombineConfigProvider.Instance.CanCombine(lmi, 1, out icc, out combCount);
        if (icc != null && combCount > 0)
        {
            ret = true;
        }
        return ret;
    }

    //大约用来获取显示信息,根据tab页的不同加入不同数据
    public override void GetBagViewData()
    {
        // Both lists are cleared, but only m_gemsList is refilled here, and it holds the items of
        // whichever tab is selected.
        m_gemsList.Clear();
        m_itemDataList.Clear();
        RoleInfo curRoleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null != curRoleInfo)
        {
            for (int i = 0; i < curRoleInfo.Items.Count; i++)
            {
                if (null == curRoleInfo.Items[i] || null == curRoleInfo.Items[i].ItemConfig)
                {
                    continue;
                }

                if (IsTabItem(curRoleInfo.Items[i]))
                {
                    ItemDataInfo idi = new ItemDataInfo(0);
                    // The list stores the object that GetItemData returns for the item's guid, not
                    // the entry read from Items.
                    idi = curRoleInfo.GetItemData(curRoleInfo.Items[i].ItemGuid);
                    m_gemsList.Add(idi);
                }
            }
        }

        // This runs even when there is no current role, in which case it passes an empty list.
        SetBagViewData(m_gemsList);
    }

    //判断是否属于当前标签页
    private bool IsTabItem(ItemDataInfo info)
    {
        bool ret = false;
        // A tab value with no case leaves ret false, so that tab lists nothing.
        switch (m_tab)
        {
            case SuperCompoundTab.T_Refine:
                {
                    ret = IsRefineItem(info);
                    break;
                }
            case SuperCompoundTab.T_Magic:
                {
                    ret = IsMagicItem(info);
                    break;
                }
            case SuperCompoundTab.T_Gems:
                {
                    ret = IsGemsItem(info);
                    break;
                }
            case SuperCompoundTab.T_EquipChip:
                {
                    ret = IsEquipChipItem(info);
                    break;
                }
            case SuperCompoundTab.T_Equipment:
                {
                    ret = IsEquipmentItem(info);
                    break;
                }
            case SuperCompoundTab.T_Partner:
                {
                    ret = IsPartnerItem(info);
                    break;
                }
            case SuperCompoundTab.T_other:
                {
                    ret = IsOtherItem(info);
                    break;
                }
            case SuperCompoundTab.T_TalentCard:
                {
                    ret = IsTalentCardItem(info);
                    break;
                }
        }
      
        return ret;
    }

    //判断精炼试剂
    private bool IsRefineItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        // Show type 10 marks refine items. Here and in the other predicates, a null info or a null
        // config gives false.
        if (10 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;
    }

    //判断附魔石材料
    private bool IsMagicItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        if (8 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;

    }
    
    //判断宝石
    private bool IsGemsItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        if (9 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;
    }

    //判断天赋卡材料
    private bool IsTalentCardItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        // The talent card tab takes two show types, 3 and 5, and the partner tab likewise takes 6
        // and 7.
        if (3 == info.ItemConfig.m_ShowType ||5 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;

    }

    //判断装备碎片
    private bool IsEquipChipItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        if (1 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;
    }

    //判断装备
    private bool IsEquipmentItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        if (2 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;
    }

    //判断伙伴模块
    private bool IsPartnerItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }


        if (7 == info.ItemConfig.m_ShowType || 6 == info.ItemConfig.m_ShowType)
        {
            ret = true;
        }

        return ret;
    }
    
    //判断附加合成标签页
    private bool IsOtherItem(ItemDataInfo info)
    {
        bool ret = false;
        if (null == info || null == info.ItemConfig)
        {
            return ret;
        }

        // Rejects exactly the show types the other tabs claim (1, 2, 3, 5, 6, 7, 8, 9 and 10).
        // Type 4, or any value outside 1 to 10, therefore lands here, so every item with a config
        // belongs to exactly one tab.
        if (info.ItemConfig.m_ShowType != 2 &&
            info.ItemConfig.m_ShowType != 1 &&
            info.ItemConfig.m_ShowType != 7 &&
            info.ItemConfig.m_ShowType != 3 &&
            info.ItemConfig.m_ShowType != 5 &&
            info.ItemConfig.m_ShowType != 8 &&
            info.ItemConfig.m_ShowType != 6 &&
            info.ItemConfig.m_ShowType != 9 &&
            info.ItemConfig.m_ShowType != 10)
        {
            ret = true;
        }
        return ret;
    }
    
}
