/*
 * Shows one possible result item in the preview grid and opens its item tip when clicked. A null
 * item hides the cell, and a real item shows it again and sets the icon under the "Item" child.
 * For talent cards and partner soul cards, the tip level comes from the total experience of the
 * currently selected input items.
 */
using MitaTec;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SuperCompoundPreViewCell : UIBase
{
    public ItemConfig m_ic;
    /// <summary>
    /// Mirrors the active state set here, so NGUITools.SetActive runs only when the state changes.
    /// </summary>
    bool m_isShow = true;

    public void InitItem(ItemConfig ic)
    {
        if (null == ic)
        {
            if (m_isShow == true)
            {
                m_isShow = false;
                NGUITools.SetActive(gameObject, m_isShow);
            }

            return;
        }

        if (m_isShow == false)
        {
            m_isShow = true;
            NGUITools.SetActive(gameObject, m_isShow);
        }

        m_ic = ic;
        // Expects an "Item" child transform; Find returns null when it is absent.
        Transform icons = transform.Find("Item");
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t,
            icons.gameObject, ic.m_ItemId, -1);
    }

    void OnClick()
    {
        // Items other than the two card types show their tip at level 1.
        int level = 1;
        if (m_ic.m_ShowType ==  DF_ShowType.T_TalentCard ||
            m_ic.m_ShowType == DF_ShowType.T_PartnerSoulCard)
        {
            level = CalTalentExp(); 
        }
        DFMUtils.Instance.ShowItemTip(m_ic.m_ItemId, 0, level, false, true, false);
    }

    /// <summary>
    /// Adds each level's experience from level 2 upward and returns the level just below the first
    /// cumulative total that the summed input experience falls short of. Example: levels 2 and 3
    /// need 100 and 200, and the inputs hold 250. At level 2 the total is 100, and 250 is not below
    /// it. At level 3 the total is 300, and 250 is below it, so the result is level 2.
    /// </summary>
    int CalTalentExp()
    {
        XSoulLevelConfig xlc = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(m_ic.m_ItemId);
        RoleInfo info = LobbyClient.Instance.CurrentRole;
        int lvExp = 0;
        int lv = xlc.m_MaxLevel;
        int exp = 0;
        List<UInt64> guidList = new List<UInt64>();
        ItemDataInfo[] ids = SuperCompoundLeftArea.m_items;
        for (int i = 0; i < ids.Length; i++)
        {
            if (null != ids[i])
            {
                exp += ids[i].Experience;
            }
        }

        // Levels missing from m_LevelExperience add nothing. If exp reaches every threshold up to
        // m_MaxLevel, the loop ends without a break and lv stays m_MaxLevel.
        for (int i = 2; i <= xlc.m_MaxLevel; i++)
        {
            int tempExp = 0;
            if (xlc.m_LevelExperience.TryGetValue(i, out tempExp))
            {
                lvExp += tempExp;
            }

            if (exp < lvExp)
            {
                lv = i - 1;
                break;
            }
        }
        return lv;
    }

}
