/*
 * Shows one gem socket on the selected equipment. InitItem stores the socket position and checks
 * the player's level against the unlock level configured for that position. A locked socket shows
 * the lock and its required level. An unlocked socket reads the gem from role.Gems at the selected
 * equipment and draws its icon. A click on an unlocked socket stores the position in
 * GemsOperationItems, publishes click_gems_operation_slot so the row updates its highlight, and
 * opens the tips window in unequip mode when the socket holds a gem.
 */
using UnityEngine;
using MitaTec;

public class GemsOperationSlot : UIBase
{
    public GameObject chose;
    public GemsOperationPos m_curPos;
    public int m_itemID;
    public ulong m_itemGuid;
    public GameObject m_lock;
    public GameObject m_icon;
    public UILabel m_level;
    /// <summary>
    /// Cached in Awake from this object's UISprite; ResetItem uses it to reset the frame.
    /// </summary>
    private UISprite m_fram;
    public UILabel m_lockLabel;
    protected override void AwakeImpl()
    {
        UISprite sprite = this.gameObject.GetComponent<UISprite>();
        m_fram = sprite;
    }

    public void InitItem(ulong guid, int pos)
    {
        // Set first, because IsLock, GetLevelLockStr and GetItemId all read it.
        m_curPos = (GemsOperationPos)pos;
        if(IsLock())
        {
            NGUITools.SetActive(m_lock, true);
            if (m_lockLabel != null)
            {
                m_lockLabel.text = GetLevelLockStr();
            }
            ResetItem();
            return;
        }

        NGUITools.SetActive(m_lock, false);

        // The guid is stored, but the gem shown comes from GetItemId and not from this value.
        m_itemGuid = guid;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }

        m_itemID = GetItemId();
       // An id of zero or less means the socket is empty; the icon is hidden and the frame is
       // reset.
       if (m_itemID <= 0)
        {
            ResetItem();
            return;
        }

        if (null != m_fram && null != m_icon )
        {
            NGUITools.SetActive(m_icon, true);
            NGUITools.SetActive(m_fram.gameObject, true);
        }

        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_4, gameObject, m_itemID);
    }

    /// <summary>
    /// Looks up the gem at this socket position in the role's gem data for the selected equipment.
    /// It returns 0 if the role, the gem data or the gem is missing.
    /// </summary>
    private int GetItemId()
    {
        int ret = 0;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            GemDataInfo gemData = role.Gems[GemsEquipMgr.m_curSelectEquipPos];
            if (null != gemData)
            {
                ItemDataInfo itemData = gemData.GetGem((int)m_curPos);
                if (null != itemData)
                {
                    ret = itemData.ItemId;
                }
            }
        }

        return ret;
    }

    private void ResetItem()
    {
        if (null != m_icon)
        {
            NGUITools.SetActive(m_icon, false);
        }

        if (null != m_level)
        {
           m_level.text = string.Empty;
        }

        if (null != m_fram)
        {
            m_fram.spriteName = "SEquipFrame1"; 
        }
    }

    /// <summary>
    /// Defaults to locked. The socket unlocks only when player-constant config 1 exists, a role
    /// exists, GemUnlockLevel has an entry for this position, and the role's level is at least that
    /// entry. For example, with GemUnlockLevel {1,10,20,30,40}, position 2 and level 15, the socket
    /// stays locked because 15 is below 20.
    /// </summary>
    private bool IsLock()
    {
        bool ret = true;
        PlayerConstantConfig config = PlayerConstantConfigProvider.Instance.GetPlayerConstantConfig(1);
        if (null != config)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null != role && config.GemUnlockLevel.Count > (int)m_curPos && role.Level >= config.GemUnlockLevel[(int)m_curPos])
            {
                ret = false;
            }
        }

        return ret;
    }

    private string GetLevelLockStr()
    {
        string ret = string.Empty;

        // Fallback level shown when the config, role or entry is missing.
        int limitLevel = 99;
        ret = Dict.Get("Str_Id_3403");
        PlayerConstantConfig config = PlayerConstantConfigProvider.Instance.GetPlayerConstantConfig(1);
        if (null != config)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null != role && config.GemUnlockLevel.Count > (int)m_curPos)
            {
                limitLevel = config.GemUnlockLevel[(int)m_curPos];
            }
        }
        // The dictionary text is used as a format string, with the level as argument {0}.
        ret = string.Format(ret, limitLevel);
        return ret;
    }

    private void OnClick()
    {
        // A locked socket only shows a tip. The selection and the tips window are left unchanged.
        if(IsLock())
        {
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3402");
            return;
        }

        // Set before publishing, so the event handlers and any tips panel opened next read the new
        // position.
        GemsOperationItems.m_curGemsOperationPos = m_curPos;
        LogicForGfxThread.EventForGfx.Publish("click_gems_operation_slot", "gems", m_curPos);
        // m_itemID is from the last InitItem; an empty socket is selected without opening tips.
        if (m_itemID > 0)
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

            panel.InitPanel(m_itemID, GemsTipsType.T_UnEquip);

        }
    }

    public void SelectTheSlot(bool select)
    {
        if (null != chose)
        {
            NGUITools.SetActive(chose, select);
        }
    }
}
