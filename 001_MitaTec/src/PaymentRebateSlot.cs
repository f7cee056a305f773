/*
 * Fills one single-recharge rebate row from a PaymentRebateConfig: a total-diamond caption plus up
 * to three reward icons. Diamond, gold and experience rewards claim icon slots first, in that
 * order, and listed items fill what is left. SetActiveItems then shows exactly the slots filled in
 * this call and hides the rest.
 */
using System;
using UnityEngine;
using MitaTec;

/// <summary>
/// 单充返利数据widget
/// </summary>
public class PaymentRebateSlot : NewViewSlot
{
    public UILabel m_txt;
    public const int itemNums = 3;
    public GameObject[] items = new GameObject[itemNums];
    int itemIndex = 0;

    public override void InitItem(object data)
    {
        // Reset on every call so a reused slot starts filling from the first icon.
        itemIndex = 0;
        PaymentRebateConfig config = data as PaymentRebateConfig;
        // A data object that is not a config, or a missing caption label, returns before any icon
        // is set or shown, so the earlier visibility stays.
        if (config == null)
        {
            return;
        }
        if (m_txt == null)
        {
            return;
        }
        // With a zero total the caption keeps whatever text it had before.
        if (config.TotalDiamond > 0)
        {
            m_txt.text = GetStr("StrDictionary_String_600", config.TotalDiamond);
        }

        // These three steps do not check the slot count; with three slots they can fill all of
        // them, and then the item loop stops at once.
        if (config.Diamond > 0)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, items[itemIndex], DFMItemIconUtils.Instance.m_Diamond, config.Diamond);
            itemIndex++;
        }

        if (config.Gold > 0)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, items[itemIndex], DFMItemIconUtils.Instance.m_Money, config.Gold);
            itemIndex++;
        }

        if (config.Exp > 0)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, items[itemIndex], DFMItemIconUtils.Instance.m_Exp, config.Exp);
            itemIndex++;
        }

        for (int i = 0; i < config.ItemCount; i++)
        {
            // Example: diamond and gold take slots 0 and 1, so only the first listed item that has
            // a config gets slot 2.
            if (itemIndex>= items.Length)
            {
                break;
            }

            ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(config.ItemIdList[i]);
            // Items without an item config are skipped without using up a slot.
            if (itemCfg == null)
            {
                continue;
            }
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, items[itemIndex], config.ItemIdList[i], config.ItemNumList[i]);
			MailAward itemCompt = items[itemIndex].GetComponent<MailAward> ();
			if (null != itemCompt) {
				itemCompt.InitInfo(config.ItemIdList[i]);
			}
            itemIndex++;
        }

        SetActiveItems();
    }

    /// <summary>
    /// 设置控件是否激活
    /// </summary>
    private void SetActiveItems()
    {
        // Slots below itemIndex were filled in this call; e.g. itemIndex 2 shows slots 0 and 1 and
        // hides slot 2.
        for (int i = 0; i < items.Length; i++)
        {
            if (i < itemIndex)
            {
                NGUITools.SetActive(items[i], true);
            }
            else
            {
                NGUITools.SetActive(items[i], false);
            }
        }
    }

    private string GetStr(string i_chn_desc, params object[] args)
    {
        String szWord = String.Empty;
        szWord = Dict.Get(i_chn_desc);
        // Looks up the dictionary text and fills its placeholders from args, e.g. the total
        // diamond amount.
        if (args != null)
        {
            szWord = String.Format(szWord, args);
        }
        return szWord;
    }
}
