/*
 * Item slot in a mail reward list. When clicked, it shows either a comparison against the
 * equipment currently worn or a plain item tip. One of the InitInfo overloads sets the item first,
 * and both also toggle m_time for items whose config has a timeout.
 */
using UnityEngine;
using MitaTec;

public class MailAward : UIBase
{
    /// <summary>
    /// Both flags are passed to the item tip; hideEquipBtns is also passed to the equipment
    /// comparison.
    /// </summary>
    public bool hideItemBtns = false;
    public bool hideEquipBtns = true;

    int m_ItemId;

    private ItemDataInfo m_ItemInfo;

    public GameObject m_time;

    /// <summary>
    /// Id-only path: m_ItemInfo is dropped, since OnClick checks it first.
    /// </summary>
    public void InitInfo(int itemID)
    {
        m_ItemId = itemID;
        m_ItemInfo = null;
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(m_ItemId);
        if (itemConfig != null && m_time != null)
            NGUITools.SetActive(m_time, itemConfig.m_Timeout > 0);
    }

    public void InitInfo(ItemDataInfo item)
    {
        m_ItemInfo = item;
        m_ItemId = item != null ? item.ItemId : 0;
        if (m_ItemInfo != null && m_ItemInfo.ItemConfig != null && m_time != null)
            NGUITools.SetActive(m_time, m_ItemInfo.ItemConfig.m_Timeout > 0);
    }

    void OnClick()
    {

        // Wearable items with full data are compared against whatever is worn in the same part.
        // The worn item's Level is written onto the object m_ItemInfo refers to, so the item shown
        // takes on that level.
        if (m_ItemInfo != null && m_ItemInfo.ItemConfig.m_CanWear)
        {
            ItemDataInfo leftItemDataInfo = DFMUtils.Instance.GetItemDataInfoFormEquips(m_ItemInfo.ItemConfig.m_WearParts);
            ItemDataInfo rightItemDataInfo = m_ItemInfo;
            if (leftItemDataInfo != null && rightItemDataInfo != null)
            {
                rightItemDataInfo.Level = leftItemDataInfo.Level;
            }
            if (rightItemDataInfo == null)
                return;

            UIManager.Instance.ShowWindowByName("EquipProperty");
            GameObject go = UIManager.Instance.GetWindowGoByName("EquipProperty");
            if (go != null)
            {
                ItemProperty1 uiItem = go.GetComponent<ItemProperty1>();
                if (uiItem != null)
                    uiItem.Compare(leftItemDataInfo, rightItemDataInfo, hideEquipBtns);
            }
        }
        else
            DFMUtils.Instance.ShowItemTip(m_ItemId, 0, 1, false, hideEquipBtns, hideItemBtns);

    }
}
