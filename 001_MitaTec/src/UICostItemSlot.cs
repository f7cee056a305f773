/*
 * Shows one refine cost slot: an item icon and an owned/needed count, tinted red when the player
 * is short. The owned count is either one item's count or the sum over several interchangeable
 * items. Init picks single or multi mode and hands off to the matching SetCostItemNum overload,
 * which caches the owned count, the needed count and a representative item id. IsItemEnough and
 * GetOwnNum read that cache, so they reflect only the last SetCostItemNum call. A click opens the
 * item-source tips window and publishes either the item id or the whole item list, depending on
 * the mode.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class UICostItemSlot : UISlot 
{
    public UILabel lblItemNum;

    private bool m_IsMultiItems = false;

    /// <summary>
    /// These stay at -1 until SetCostItemNum runs, and with both at -1 IsItemEnough returns true.
    /// </summary>
    int m_OwnItemNum = -1;
    int m_NeedItemNum = -1;
    int m_ItemId = -1;

    List<int> m_Items = new List<int>();

	internal void Init(int itemId, int needNum)
    {
        m_IsMultiItems = false;

        SetSlotIcon(itemId);

        SetCostItemNum(itemId, needNum);
    }

    internal void Init(List<int> items, int needNum)
    {
        m_IsMultiItems = true;

        if (items != null && items.Count > 0)
        {
            SetSlotIcon(items[0]);
        }

        // On a null or empty list the counts are left unchanged, but m_Items still becomes that
        // list.
        SetCostItemNum(items, needNum);
        m_Items = items;
    }

    internal void SetCostItemNum(int itemId, int needNum)
    {
        m_ItemId = itemId;

        int ownItemNum = DFMUtils.Instance.GetOwnItemNum(itemId);

        Color color = ownItemNum < needNum ? Color.red : Color.white;

        if (null != lblItemNum)
        {
            lblItemNum.color = color;

            lblItemNum.text = ownItemNum.ToString() + "/" + needNum.ToString();
        }

        m_OwnItemNum = ownItemNum;
        m_NeedItemNum = needNum;
    }

    internal void SetCostItemNum(List<int> items, int needNum)
    {
        if (items == null || items.Count <= 0)
        {
            return;
        }

        // Owned counts are summed across all ids; for example, owning 2, 0 and 5 of three items
        // with needNum 6 shows "7/6" in white.
        int count = 0;

        for (int i = 0; i < items.Count; i++)
        {
            count += DFMUtils.Instance.GetOwnItemNum(items[i]);
        }

        Color color = count < needNum ? Color.red : Color.white;

        if (null != lblItemNum)
        {
            lblItemNum.color = color;

            lblItemNum.text = count.ToString() + "/" + needNum.ToString();
        }

        m_ItemId = items[0];
        m_OwnItemNum = count;
        m_NeedItemNum = needNum;
    }

    internal bool IsItemEnough()
    {
        return m_OwnItemNum >= m_NeedItemNum;
    }

    void OnClick()
    {
        UIManager.Instance.ShowWindowByName("ItemSourceTips");

        if (m_IsMultiItems)
        {
            LogicForGfxThread.EventForGfx.Publish("items_come_from", "ui", m_Items);
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_item_come_from", "ui", m_ItemId);
        }
    }

    internal int GetOwnNum()
    {
        return m_OwnItemNum;
    }
}
