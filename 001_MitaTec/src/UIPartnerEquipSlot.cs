/*
 * Shows one equipment position of a partner as a UI slot. SetEquipmentSlot stores the item,
 * partner and slot index and sets the icon. It then picks one of three put-on states from the
 * current role's partner data and from item counts. SetPutOnState records that state and toggles
 * the can-wear marker and the gray look of the icon and frame. OnClick later branches on the
 * stored state: it either shows item source tips or asks the enclosing UIPartnerInfo to open its
 * put-on panel. Until SetEquipmentSlot runs, a click shows source tips for item id -1.
 */
using UnityEngine;
using MitaTec;

public class UIPartnerEquipSlot : UISlot
{
    /// <summary>
    /// Marks the item, partner and index as not yet set.
    /// </summary>
    const int c_None = -1;
    public GameObject goCanPutOn;

    int m_ItemId = c_None;
    int m_PartnerId = c_None;
    int m_Index = c_None;
    /// <summary>
    /// Because the default is the not-enough state, an unset slot behaves as if the item is
    /// missing.
    /// </summary>
    PutOnStateEnum m_PutOnState = PutOnStateEnum.Type_ItemNotEnough;


    /// <summary>
    /// 设定
    /// </summary>
    /// <param name="itemId"></param>
    internal void SetEquipmentSlot(int itemId ,int partnerId ,int index)
    {
        m_ItemId = itemId;
        m_PartnerId = partnerId;
        m_Index = index;

        SetSlotIcon(itemId);

        // The equipped check comes first, so an equipped slot shows HavenPutOn even when no spare
        // item is owned.
        if (IsEquiped())
        {
            SetPutOnState(PutOnStateEnum.Type_HavenPutOn);
        }
        else 
        {
            // Owning at least one of the item decides between CanPutOn and ItemNotEnough.
            if (IsItemEnough(itemId))
            {
                SetPutOnState(PutOnStateEnum.Type_CanPutOn);
            }
            else
            {
                SetPutOnState(PutOnStateEnum.Type_ItemNotEnough);
            }
        }

    }
    /// <summary>
    /// 设定状态
    /// </summary>
    /// <param name="state"></param>
    internal void SetPutOnState(PutOnStateEnum state)
    {
        m_PutOnState = state;
        switch (state)
        {
            // CanPutOn shows the marker and grays only the icon. HavenPutOn shows full color with
            // no marker. ItemNotEnough grays both the icon and the frame.
            case PutOnStateEnum.Type_CanPutOn:
                {
                    SetCanWearFlag(true);
                    SetIconGray(true);
                    SetFrameGray(false);
                }
                break;
            case PutOnStateEnum.Type_HavenPutOn:
                {
                    SetCanWearFlag(false);
                    SetIconGray(false);
                    SetFrameGray(false);
                }
                break;
            case PutOnStateEnum.Type_ItemNotEnough:
                {
                    SetCanWearFlag(false);
                    SetIconGray(true);
                    SetFrameGray(true);
                }
                break;
        }
    }
    //设定可穿标记是否可见
    private void SetCanWearFlag(bool visible)
    {
        if (null != goCanPutOn)
        {
            NGUITools.SetActive(goCanPutOn, visible);
        }
    }
    //设定Icon是否置灰
    private void SetIconGray(bool isGray)
    {
        if (null != texIcon)
        {
            texIcon.SetGray(isGray);
        }
    }
    //设定是否置灰
    private void SetFrameGray(bool isGray)
    {
        if (null != spFrame)
        {
            spFrame.SetGray(isGray);
            UIButton btn = spFrame.GetComponent<UIButton>();
            if (null != btn)
            {
                // Copies the frame's current color into the button's pressed and default colors,
                // so the button's state colors follow the grayed or restored frame.
                btn.pressed = spFrame.color;
                btn.defaultColor = spFrame.color;
            }
        }
    }
    /// <summary>
    /// 单击事件
    /// </summary>
    void OnClick()
    {
        // Uses the state stored by the last SetPutOnState call; nothing is recomputed on click.
        switch (m_PutOnState)
        {
            case PutOnStateEnum.Type_ItemNotEnough:
                {
                    DFMUtils.Instance.ShowItemSourceTips(m_ItemId);
                }
                break;
            case PutOnStateEnum.Type_HavenPutOn:
                {
                    // Passing true tells the partner panel that this slot already holds equipment.
                    ShowPutOnPanel(true);
                }
                break;
            case PutOnStateEnum.Type_CanPutOn:
                {
                    ShowPutOnPanel(false);
                }
                break;
        }
    }
    //显示装备属性板
    private void ShowEquipmentProperty()
    {
        UIManager.Instance.ShowWindowByName("EquipProperty");
        GameObject goEquiProperty = UIManager.Instance.GetWindowGoByName("EquipProperty");
        if (goEquiProperty != null)
        {
            ItemProperty1 itemProperty = goEquiProperty.GetComponent<ItemProperty1>();
            ItemConfig itemCfg =  ItemConfigProvider.Instance.GetItemConfig(m_ItemId);
            if (null == itemCfg)
            {
                return;
            }

            // Builds a display-only item at level 1, count 1, with no random property.
            ItemDataInfo data = new ItemDataInfo(0);
            data.Level = 1;
            data.ItemNum = 1;
            data.RandomProperty = 0;
            data.ItemConfig = itemCfg;
            itemProperty.SetItemProperty(data, m_ItemId, itemCfg.m_WearParts, 1 , false, false, true, false);
        }
    }
    //显示穿戴板
    private void ShowPutOnPanel(bool isEquiped)
    {
        // Searches up the hierarchy; if there is no UIPartnerInfo ancestor, the click does
        // nothing.
        UIPartnerInfo root = NGUITools.FindInParents<UIPartnerInfo>(gameObject);
        if (null != root)
        {
            root.ShowPartnerPutOnPanel(m_PartnerId, m_ItemId ,m_Index, isEquiped);
        }
    }
    private bool IsEquiped()
    {
        // Returns false when there is no current role, no partner state, or no partner with this
        // id.
        RoleInfo info = LobbyClient.Instance.CurrentRole;
        if (null != info && null != info.PartnerStateInfo)
        {
            PartnerInfo partnerInfo = info.PartnerStateInfo.GetPartnerInfoById(m_PartnerId);
            if (null != partnerInfo)
            {
                return partnerInfo.IsEquiped(m_Index);
            }
        }
        return false;
    }
    private bool IsItemEnough(int itemId)
    {
        // Equipment is counted through the equipment total and other items through the owned
        // count; either count must be above zero.
        if (DFMUtils.Instance.IsEquipment(itemId))
        {
            return DFMUtils.Instance.GetEquimentTotleNum(itemId) > 0;
        }
        else 
        {
            return DFMUtils.Instance.GetOwnItemNum(itemId) > 0;
        }

    }

    internal int GetItemId()
    {
        return m_ItemId;
    }

    internal bool HavenEquipmentPutOn()
    {
        // True only when the last state set was HavenPutOn.
        return m_PutOnState == PutOnStateEnum.Type_HavenPutOn;
    }
}
