/*
 * Shows one gem in the compound window's grid, judged against MagicCompound's two static slots
 * m_itemInfos[0] and [1] and the selected slot index m_curItem. InitItem shows or hides the cell
 * as MagicCellScp does, then lights m_equip when the gem has the same m_MagicGroup as the slotted
 * gem it would pair with and is not itself already slotted. A click opens MagicTips in exchange
 * mode if the cell is marked or IsCanExchange allows it, else in view-only mode.
 */
using UnityEngine;

public class MagicCompoundCell : UIBase
{
    public GameObject m_equip;
    public MitaTec.ItemDataInfo m_info = null;

    public bool m_canEquip = false;

    public bool m_select = true;


    private bool m_isShow = true;
    private bool m_EquipIsShow = true;


    /// <summary>
    /// 初始化Item
    /// </summary>
    /// <param name="info"></param>
    public void InitItem(MitaTec.ItemDataInfo info)
    {
        if (info == null && m_isShow == true)
        {
            m_isShow = false;
            NGUITools.SetActive(this.gameObject, m_isShow);
            return;
        }
        if (info == null) return;
        if (m_isShow == false)
        {
            m_isShow = true;
            NGUITools.SetActive(this.gameObject, m_isShow);
        }
        m_info = info;
        this.CanEquip();
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, this.gameObject, m_info.ItemId, -1);
    }


    /// <summary>
    /// UI 上的宝石  装备按钮事件
    /// </summary>
    void OnClick()
    {
        /* 弹出宝石信息界面 */
        UIManager.Instance.ShowWindowByName("MagicTips");
        GameObject go = UIManager.Instance.GetWindowGoByName("MagicTips");
        if (go == null) return;
        MagicTips magicTips = go.GetComponent<MagicTips>();
        if (magicTips == null) return;
        // m_canEquip comes from the last InitItem, while IsCanExchange reads the slots at click
        // time.
        if (this.m_canEquip || IsCanExchange())
        {
            magicTips.InitPanel(m_info, MagicTipsType.T_Exchange); //某装备对应宝石部位可装备
        }
        else
        {
            magicTips.InitPanel(m_info, MagicTipsType.T_None);
        }
    }
    /// <summary>
    /// 是否可装备
    /// </summary>
    private void CanEquip()
    {
        if (IsCanEquip())
        {
            if (this.m_EquipIsShow == false)
            {
                NGUITools.SetActive(this.m_equip.gameObject, true);
            }
            this.m_EquipIsShow = true;
        }
        else
        {
            if (this.m_EquipIsShow == true)
            {
                NGUITools.SetActive(this.m_equip.gameObject, false);
            }
            this.m_EquipIsShow = false;
        }
    }

    private bool IsCanEquip()
    {
        bool bResult = false;
        // Cases: both slots empty gives false; both filled compares with the gem in slot
        // m_curItem; only the other slot filled compares with that gem; only the selected slot
        // filled falls through to false. m_curItem must be 0 or 1 for the 1 - m_curItem index.
        if (MagicCompound.m_itemInfos[0] == null && MagicCompound.m_itemInfos[1] == null)
        {
            bResult = false;
        }
        else if (MagicCompound.m_itemInfos[0] != null && MagicCompound.m_itemInfos[1] != null)
        {
            bResult = CheckMagicType(MagicCompound.m_itemInfos[0], MagicCompound.m_itemInfos[1]);
        }
        else if (MagicCompound.m_itemInfos[1 - MagicCompound.m_curItem] != null && MagicCompound.m_itemInfos[MagicCompound.m_curItem] == null)
        {
            bResult = CheckMagicType(MagicCompound.m_itemInfos[1 - MagicCompound.m_curItem]);
        }
        m_canEquip = bResult;
        return bResult;
    }

    private bool IsCanExchange()
    {
        bool bResult = false;
        // Exchange is allowed when both slots are empty, or when only the selected slot is filled
        // and holds a different gem than this one; every other case gives false.
        if (MagicCompound.m_itemInfos[0] == null && MagicCompound.m_itemInfos[1] == null)
        {
            bResult = true;
        }
        else if (MagicCompound.m_itemInfos[MagicCompound.m_curItem] != null && MagicCompound.m_itemInfos[1 - MagicCompound.m_curItem] == null)
        {
            if (MagicCompound.m_itemInfos[MagicCompound.m_curItem].ItemGuid != m_info.ItemGuid)
            {
                bResult = true;
            }
        }
        return bResult;
    }


    private bool CheckMagicType(MitaTec.ItemDataInfo idi)
    {
        // A gem already in a slot can't pair with itself. Example: slot gem in group 5 and this
        // gem in group 5 with another guid gives true.
        if (idi.ItemGuid == this.m_info.ItemGuid)
        {
            return false;
        }
        return (idi.ItemConfig.m_MagicGroup == m_info.ItemConfig.m_MagicGroup);
    }

    private bool CheckMagicType(MitaTec.ItemDataInfo idi, MitaTec.ItemDataInfo idi1)
    {
        if (idi.ItemGuid == this.m_info.ItemGuid || idi1.ItemGuid == this.m_info.ItemGuid)
        {
            return false;
        }
        return (MagicCompound.m_itemInfos[MagicCompound.m_curItem].ItemConfig.m_MagicGroup == m_info.ItemConfig.m_MagicGroup);
    }
}
