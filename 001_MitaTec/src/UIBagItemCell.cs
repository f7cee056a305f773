/*
 * Shows one bag slot. Init fills the slot from an ItemDataInfo, or clears it when given null. The
 * Has property switches between the empty and item visuals and enables the toggle only for filled
 * slots. When the toggle is on, OnSelect publishes "bag_slot_click_item" with the stored item.
 * m_show tracks the slot's active state so that SetActive is called only when that state changes.
 */
using MitaTec;
using UnityEngine;

public class UIBagItemCell : UIBase
{
    public GameObject goItem;
    public GameObject goEmpty;
    public UIToggle toggle;
    public GameObject goTip;

    //是否有物品
    bool m_Has = false;

    MitaTec.ItemDataInfo m_itemDataInfo;

    /// <summary>
    /// Mirrors the last active state set by Init; it starts true on the assumption that the object
    /// begins active.
    /// </summary>
    bool m_show = true;

    public GameObject m_lock;
    public GameObject m_time;

    public bool Has
    {

        get
        {
            return m_Has;
        }
        
        // The two visuals are switched only when both goEmpty and goItem are set. The toggle is
        // disabled while the slot is empty.
        set
        {
            m_Has = value;

            if (null != goEmpty && null != goItem)
            {
                NGUITools.SetActive(goEmpty, !value);
                NGUITools.SetActive(goItem, value);
            }

            if (null != toggle)
            {
                toggle.enabled = value;
            }
        }
    }

    //初始化
    internal void Init(MitaTec.ItemDataInfo itemDataInfo)
    {
        m_itemDataInfo = itemDataInfo;

        if (null != toggle)
        {
            // Clears a leftover selection on reuse. optionCanBeNone is briefly true so the toggle
            // may be turned off. UIToggle.current is saved and restored because setting value can
            // change it.
            if (toggle.value == true)
            {
                UIToggle last = UIToggle.current;
                toggle.optionCanBeNone = true;
                toggle.value = false;
                toggle.optionCanBeNone = false;
                UIToggle.current = last;
            }
        }

        if (null != goTip)
        {
            NGUITools.SetActive(goTip, false);
        }

        if (null != itemDataInfo)
        {
            // An ItemId of 0 or less hides the whole slot, although Has is still set to true
            // below.
            if (itemDataInfo.ItemId > 0)
            {
                if (!m_show)
                {
                    NGUITools.SetActive(this.gameObject, true);
                    m_show = true;
                }

            }
            else
            {
                if (m_show)
                {
                    NGUITools.SetActive(this.gameObject, false);
                    m_show = false;
                }
            }

            Has = true;
            // A count of 1 is passed as -1, and other counts pass unchanged: ItemNum 5 gives 5,
            // ItemNum 1 gives -1.
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goItem, itemDataInfo.ItemId, itemDataInfo.ItemNum == 1 ? -1 : itemDataInfo.ItemNum);
            if (null != goTip
                && DFMUtils.Instance.CheckItemCanUse(itemDataInfo.ItemId) == GeneralOperationResult.GOR_SUCCESS)
            {
                NGUITools.SetActive(goTip, true);
            }

            if(null != m_lock)
			{
				// The lock marker is shown when the item cannot be traded.
				NGUITools.SetActive(m_lock, !itemDataInfo.IsCanTrade);
			}

			if(null != m_time)
			{
				NGUITools.SetActive(m_time, DFMUtils.Instance.IsTimeLinmt(itemDataInfo));
			}

        }
        else
        {
            // A null item empties the slot and makes sure it is visible again.
            Empty();

            if (!m_show)
            {
                NGUITools.SetActive(this.gameObject, true);
                m_show = true;
            }
        }
    }

    //设置为空物品
    internal void Empty()
    {
        Has = false;
    }

    //选中
    public void OnSelect()
    {
        // Publishes only when the toggle is on, so deselection sends nothing. The stored item may
        // be null for an empty slot.
        if (null != toggle && toggle.value == true)
        {
            LogicForGfxThread.EventForGfx.Publish("bag_slot_click_item", "bag", m_itemDataInfo);
        }
    }
}
