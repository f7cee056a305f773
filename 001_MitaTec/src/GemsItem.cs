/*
 * Shows one gem cell in the inventory grid, or hides the cell when it gets no item. It marks
 * whether the gem fits the equipment position stored in GemsEquipMgr.m_curSelectEquipPos and shows
 * or hides the equip marker to match. On click it opens the GemsTips window, in equip mode when
 * the gem fits and in info mode otherwise.
 */
using UnityEngine;
using MitaTec;

public class GemsItem : UIBase 
{
    public GameObject m_equip;
    public ItemDataInfo m_info;
    public bool m_canEquip;
    public bool m_select = true;
    /// <summary>
    /// Caches the cell's active state so that NGUITools.SetActive runs only when the state changes.
    /// </summary>
    private bool m_isShow = true;
    private bool m_EquipIsShow = true;
    /// <summary>
    /// A null info hides the cell the first time. Later nulls return early and keep the old m_info.
    /// A non-null info shows the cell again if it was hidden.
    /// </summary>
    public void InitItem(ItemDataInfo info)
    {
        if (null == info && m_isShow)
        {
            m_isShow = false;
            NGUITools.SetActive(this.gameObject, m_isShow);
            return;
        }
        if (null == info)
        {
            return;
        }
        if (!m_isShow)
        {
            m_isShow = true;
            NGUITools.SetActive(this.gameObject, m_isShow);
        }
        m_info = info;
        // Runs before OnClick can use m_canEquip, so the flag always matches the gem shown.
        CanEquip();
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_3, gameObject, m_info.ItemId, m_info.ItemNum);
    }

    void OnClick()
    {
        UIManager.Instance.ShowWindowByName("GemsTips");
        GameObject obj = UIManager.Instance.GetWindowGoByName("GemsTips");
        if (null == obj)
        {
            return;
        }

        GemsTipsPanel panel = obj.GetComponent<GemsTipsPanel>();
        if (null == panel)
        {
            return;
        }
        // m_canEquip comes from the last InitItem. If the selected equipment position has since
        // changed, the flag is stale until the grid is rebuilt.
        if (m_canEquip)
        {
            panel.InitPanel(m_info.ItemId, GemsTipsType.T_Equip, m_info.ItemGuid);
        }
        else
        {
            panel.InitPanel(m_info.ItemId, GemsTipsType.T_None, m_info.ItemGuid);
        }

    }

    /// <summary>
    /// m_EquipIsShow starts true, so the marker is only switched when the answer from IsCanEquip
    /// changes.
    /// </summary>
    private void CanEquip()
    {
        if(IsCanEquip())
        {
            if(!m_EquipIsShow)
            {
                NGUITools.SetActive(m_equip.gameObject, true);
            }

            m_EquipIsShow = true;
        }
        else
        {
           
            if (m_EquipIsShow)
            {
                NGUITools.SetActive(m_equip.gameObject, false);
            }

             m_EquipIsShow = false;
        }
    }

    /// <summary>
    /// Returns false when the role's equipment at the selected position is null or has ItemId 0.
    /// Otherwise it returns true if any entry of the gem's m_GemType equals that position. For
    /// example, m_GemType {1,3} with position 3 gives true. If there is no current role, the
    /// equipment check is skipped.
    /// </summary>
    private bool IsCanEquip()
    {
        bool ret = false;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            ItemDataInfo itemInfo = role.Equips[GemsEquipMgr.m_curSelectEquipPos];
            if(null == itemInfo || itemInfo.ItemId == 0)
            {
                m_canEquip = ret;
                return ret;
            }
        }

        if(null != m_info && null != m_info.ItemConfig)
        {
            for (int i = 0; i < m_info.ItemConfig.m_GemType.Count; i++)
            {
                if (m_info.ItemConfig.m_GemType[i] == GemsEquipMgr.m_curSelectEquipPos)
                {
                    ret = true;
                    break;
                }
            }
        }

        m_canEquip = ret;
        return ret;
    }

    private bool IsSelectItem()
    {
        return false;
    }

    public void ClearItem()
    {
   
    }
   
}
