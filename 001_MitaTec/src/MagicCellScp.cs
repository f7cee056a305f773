/*
 * Shows one gem in the inlay panel's grid. InitItem shows or hides the cell, stores the gem, sets
 * its icon and lights the m_equip marker when the gem's m_MagicType list contains the static
 * UIMagicPanel.m_EquipPos. A click opens MagicTips in equip mode if that check passed, otherwise
 * in view-only mode.
 */
using UnityEngine;

public class MagicCellScp : UIBase
{
    public GameObject m_equip;
    public MitaTec.ItemDataInfo m_info = null;

    public bool m_canEquip = false;

    public bool m_select = true;


    /// <summary>
    /// These mirror the active state last set on the cell and on m_equip, so SetActive runs only
    /// when that state actually changes.
    /// </summary>
    private bool m_isShow = true;
    private bool m_EquipIsShow = true;


    /// <summary>
    /// 初始化Item
    /// </summary>
    /// <param name="info"></param>
    public void InitItem(MitaTec.ItemDataInfo info)
    {
        // A null entry is row padding from UIMagicPanel.InitView: the cell is hidden and m_info
        // keeps its old value.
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
        // m_info must be set before CanEquip, because IsCanEquip reads it.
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
        if (this.m_canEquip)
        {
            magicTips.InitPanel(m_info, MagicTipsType.T_Equip);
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
            if(this.m_EquipIsShow == false) 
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
        if(m_info != null && m_info.ItemConfig != null)
        {
            for (int i = 0; i < m_info.ItemConfig.m_MagicType.Count; i++)
            {
                // Example: m_EquipPos 2 and m_MagicType [0, 2] stop the loop at index 1 with true;
                // an empty list gives false.
                if (m_info.ItemConfig.m_MagicType[i] == UIMagicPanel.m_EquipPos)
                {
                    bResult = true;
                    break;
                }
            } 
        } 
        m_canEquip = bResult;
        return bResult;
    }


}
