/*
 * Fills the sweep reward window. Money and experience go into their labels when those labels are
 * set. A slot shows only when both item lists have an entry at its index, so items beyond the slot
 * count are not shown.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sweep reward window ("WipeoutAward"): the money, experience and items a sweep gave.
/// </summary>
public class WipeoutAward : UIBase
{
    public UILabel lblMoney;
    public UILabel lblExp;
    public GameObject[] itemSlots;

    public void BackWipeoutInfo(int money, int exp, List<int> itemIds, List<int> itemNums)
    {
        if (null != lblMoney)
        {
            lblMoney.text = money.ToString();
        }
        if (null != lblExp)
        {
            lblExp.text = exp.ToString();
        }
        if (null == itemSlots)
        {
            return;
        }
        for (int i = 0; i < itemSlots.Length; ++i)
        {
            // Example: with 4 slots, 2 ids and 3 counts, slots 0 and 1 show and slots 2 and 3
            // hide.
            bool hasItem = null != itemIds && null != itemNums && i < itemIds.Count && i < itemNums.Count;
            NGUIUtils.SetGameObjectVisible(itemSlots[i], hasItem);
            if (hasItem && null != itemSlots[i])
            {
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, itemSlots[i], itemIds[i], itemNums[i]);
            }
        }
    }
}
