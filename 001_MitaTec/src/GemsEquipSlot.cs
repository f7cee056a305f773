/*
 * Shows one equipment slot. InitItem records the slot's position, looks up the current role's item
 * there, sets its icon and toggles up to five gem markers found as children "stones/lv0" to
 * "stones/lv4". gemsShow caches each marker's last state, so SetActive runs only on a change. A
 * click stores the position in GemsEquipMgr's static selection and publishes the event that makes
 * the manager reapply the highlight on its slots.
 */
using UnityEngine;
using MitaTec;

public class GemsEquipSlot : UIBase
{
    private const int m_totalGems = 5;
    /// <summary>
    /// All flags start true, so the first ShowGems or HideGems deactivates every marker that has no
    /// gem.
    /// </summary>
    private bool[] gemsShow = { true, true, true, true, true };
    public GameObject chose;

    public int m_equipPos;
    /// <summary>
    /// Both id and guid are zero for an empty slot.
    /// </summary>
    public ulong m_itemGuid = 0;
    public int m_itemID = 0;

    public void InitItem(int pos)
    {
        m_equipPos = pos;
        ItemDataInfo item = GetItemDataInfo();
        // For an empty slot, the item and its icon are cleared and all socket markers are hidden.
        if (item == null)
        {
            m_itemID = 0;
            m_itemGuid = 0;
            UITexture icon = GetComponentInChildren<UITexture>();
            if (icon != null)
                icon.mainTexture = null;
            HideGems();
            return;
        }
        m_itemID = item.ItemId;
        m_itemGuid = item.ItemGuid;
        // The icon is set only for a positive id, but gem markers are still updated.
        if (m_itemID > 0)
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Equip_slot, gameObject, m_itemID, -1);

        ShowGems();//增加宝石特效
    }

    private ItemDataInfo GetItemDataInfo()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        {
            return null;
        }

        // Yields Equips[m_equipPos] when that entry is non-null, and null if the role is missing,
        // the entry is null or the position is outside the array.
        for (int i = 0; i < role.Equips.Length; ++i)
        {
            ItemDataInfo info = role.Equips[i];
            if (info == null)
            {
                continue;
            }
            if (i == m_equipPos)
            {
                return role.Equips[i];
            }
        }

        return null;
    }

    private bool CheckGems(int pos)
    {
        bool hasGem = false;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            // Gems is read at the slot's position and GetGem picks the socket; a socket counts as
            // filled when GetGem returns non-null.
            GemDataInfo gemDataInfo = role.Gems[m_equipPos];
            if (gemDataInfo != null)
            {
                ItemDataInfo itemData = gemDataInfo.GetGem(pos);
                if (itemData != null)
                {
                    hasGem = true;
                }
            }
        }
        return hasGem;
    }

    //gem特效处理
    private void ShowGems()
    {
        for (int pos = 0; pos < m_totalGems; pos++)
        {
            Transform gemTrans = transform.Find("stones/lv"+pos);
            if (gemTrans == null)
            { continue; }
            // If marker lv2 is shown and socket 2 is now empty, the second branch hides it and
            // clears its flag; when the state already matches, neither branch runs.
            if (CheckGems(pos) && gemsShow[pos] == false)
            {
                gemsShow[pos] = true;
                NGUITools.SetActive(gemTrans.gameObject, true);
            }
            else if (CheckGems(pos) == false && gemsShow[pos])
            {
                gemsShow[pos] = false;
                NGUITools.SetActive(gemTrans.gameObject, false);
            }
        }

    }

    private void HideGems() 
    {
        for (int pos = 0; pos < m_totalGems; pos++)
        {
            Transform gemTrans = transform.Find("stones/lv"+pos);
            if (gemTrans == null)
            { continue; }
            // Only markers flagged visible are deactivated; a marker that is not found keeps its
            // flag.
            if (gemsShow[pos])
            {
                NGUITools.SetActive(gemTrans.gameObject, false);
                gemsShow[pos] = false;
            }
        }
    }

    private void OnClick()
    {
        // The position goes into the static before the publish because the manager's handler reads
        // it to pick the highlighted slot.
        GemsEquipMgr.m_curSelectEquipPos = m_equipPos;
        LogicForGfxThread.EventForGfx.Publish("click_equip_operation_slot","gem");
    }

    public void SelectTheSlot(bool select)
    {
        // With no chose object assigned, selection has no visible effect.
        if (chose != null)
            NGUITools.SetActive(chose,select);
    }
}
