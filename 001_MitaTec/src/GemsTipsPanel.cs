/*
 * Shows the tooltip window for one gem. Callers open GemsTips through UIManager, then call the
 * public InitPanel with an item id, a mode and an optional guid. InitPanel sets up the action
 * button for the mode, draws the icon, lists the equipment positions the gem fits, and lists its
 * stat bonuses. The button publishes inlay_gem or erase_gem to the lobby logic, using the
 * equipment position from GemsEquipMgr and the socket position from GemsOperationItems, both
 * static. The results return as the events GemsPanel handles. Each button press hides the window.
 */
using UnityEngine;
using MitaTec;

public class GemsTipsPanel : UIBase {
    
    public int m_ItemID;
    public GemsTipsType m_tipsType;
    public GameObject m_Btn;
    public UILabel m_btnLabel;
    public GameObject itemGo;
    public ulong m_itemGuid;
    public UILabel m_introduce;
    public UILabel m_addAbstract;

    protected override void StartImpl()
    {
        
    }

    /// <summary>
    /// The guid defaults to 0. The unequip path passes none, because erase_gem names the gem by
    /// equipment and socket position only.
    /// </summary>
    public void InitPanel(int itemID, GemsTipsType tipsType, ulong guid = 0)
    {   
       m_tipsType = tipsType;
       m_itemGuid = guid;
       m_ItemID = itemID;
       InitPanel();
    }

    private void InitPanel()
    {
        InitBtnState(m_tipsType);
        if (null != itemGo)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_2, itemGo, m_ItemID);
        }

        if(null != m_introduce)
        {
            m_introduce.text = Dict.Get("Str_Id_3404") + GetInstallationPosition();
        }

        if (null != m_addAbstract)
        {
            m_addAbstract.text = GetAddAbstract(m_ItemID);
        }
    }

    /// <summary>
    /// Joins the localized name of each gem type with commas, using the type value as an index into
    /// UIMagicPanel.s_dictAry. For example, m_GemType {0,2} gives the name for 0, a comma, then the
    /// name for 2. A missing config gives an empty string.
    /// </summary>
    private string GetInstallationPosition()
    {
        string ret = string.Empty;
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(m_ItemID);
        if(null != config)
        {
            for (int i = 0; i < config.m_GemType.Count; i++)
            {
                ret += Dict.Get(UIMagicPanel.s_dictAry[config.m_GemType[i]]);
                if (i != (config.m_GemType.Count - 1))
                {
                    ret += ",";
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Static, so other panels can reuse it. Each stat above zero adds one line, with the value
    /// divided by 100 as a float and formatted into that stat's dictionary string. For example,
    /// m_AddHpMax 250 is shown as 2.5. Stats of zero or less are skipped, and an unknown id gives
    /// an empty string.
    /// </summary>
    public static string GetAddAbstract(int itemId)
    {
        string ret = string.Empty;
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
        if (null != config)
        {
            if (config.m_AddHpMax > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3417"), config.m_AddHpMax / 100.0f) + "\n";
            }

            if (config.m_AddEpMax > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3418"), config.m_AddEpMax / 100.0f) + "\n";
            }

            if (config.m_AddAd > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3419"), config.m_AddAd / 100.0f) + "\n";
            }

            if (config.m_AddADp > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3420"), config.m_AddADp / 100.0f) + "\n";
            }

            if (config.m_AddMDp > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3421"), config.m_AddMDp / 100.0f) + "\n";
            }

            if (config.m_AddCri > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3422"), config.m_AddCri / 100.0f) + "\n";
            }

            if (config.m_AddPow > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3423"), config.m_AddPow / 100.0f) + "\n";

            }
            if (config.m_AddBackHitPow > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3424"), config.m_AddBackHitPow / 100.0f) + "\n";
            }

            if (config.m_AddCrackPow > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3425"), config.m_AddCrackPow / 100.0f) + "\n";
            }

            if (config.m_AddHpRecover > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3426"), config.m_AddHpRecover / 100.0f) + "\n";
            }

            if (config.m_AddEpRecover > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3427"), config.m_AddEpRecover / 100.0f) + "\n";
            }

            if (config.m_AddSpd > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3428"), config.m_AddSpd / 100.0f) + "\n";
            }

            if (config.m_AddFireDam > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3429"), config.m_AddFireDam / 100.0f) + "\n";
            }

            if (config.m_AddFireErd > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3430"), config.m_AddFireErd / 100.0f) + "\n";
            }

            if (config.m_AddIceDam > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3431"), config.m_AddIceDam / 100.0f) + "\n";
            }

            if (config.m_AddIceErd > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3432"), config.m_AddIceErd / 100.0f) + "\n";
            }

            if (config.m_AddPoisonDam > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3433"), config.m_AddPoisonDam / 100.0f) + "\n";
            }

            if (config.m_AddPoisonErd > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3434"), config.m_AddPoisonErd / 100.0f) + "\n";
            }

            if (config.m_AddWeight > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3435"), config.m_AddWeight / 100.0f) + "\n";
            }

            if (config.m_AddRps > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3436"), config.m_AddRps / 100.0f) + "\n";
            }


            if (config.m_AddAttackRange > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3437"), config.m_AddAttackRange / 100.0f) + "\n";
            }

            if (config.m_AddRealDamage > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3438"), config.m_AddRealDamage / 100.0f) + "\n";
            }

            if (config.m_AddDamageResist > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3439"), config.m_AddDamageResist / 100.0f) + "\n";
            }

            if (config.m_AddADefenceStrike > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3440"), config.m_AddADefenceStrike / 100.0f) + "\n";
            }

            if (config.m_AddMDefenceStrike > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3441"), config.m_AddMDefenceStrike / 100.0f) + "\n";
            }

            if (config.m_AddADefenceReduce > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3442"), config.m_AddADefenceReduce / 100.0f) + "\n";
            }

            if (config.m_AddMDefenceReduce > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3443"), config.m_AddMDefenceReduce / 100.0f) + "\n";
            }

            if (config.m_AddBlockStrike > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3444"), config.m_AddBlockStrike / 100.0f) + "\n";
            }

            if (config.m_AddPvpDamage > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3445"), config.m_AddPvpDamage / 100.0f) + "\n";
            }

            if (config.m_AddPvpHp > 0)
            {
                ret += string.Format(Dict.Get("Str_Id_3446"), config.m_AddPvpHp / 100.0f) + "\n";
            }
        }

        return ret;
    }

    /// <summary>
    /// Needs both the button and its label; if either is unassigned, the button is left as it was.
    /// </summary>
    private void InitBtnState(GemsTipsType tipsType)
    {
        if (null == m_Btn)
        {
            return;
        }

        if (null == m_btnLabel)
        {
            return;
        }

        switch (tipsType)
        {
            case GemsTipsType.T_None:
                 NGUITools.SetActive(m_Btn, false);
                 break;
            case GemsTipsType.T_Equip:
                NGUITools.SetActive(m_Btn, true);
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null != role)
                {
                    GemDataInfo gemData = role.Gems[GemsEquipMgr.m_curSelectEquipPos];
                    if (null != gemData)
                    {
                        // The equip label depends on whether the target socket is empty. If the
                        // role or gem data is missing, the label keeps its previous text.
                        ItemDataInfo itemData = gemData.GetGem((int)GemsOperationItems.m_curGemsOperationPos);
                        if (null == itemData)
                        {
                            m_btnLabel.text = Dict.Get("Str_Id_3400");
                            return;
                        }
                        else
                        {
                            m_btnLabel.text = Dict.Get("Str_Id_3462");
                        }
                    }
                }
                break;
            case GemsTipsType.T_UnEquip:
                NGUITools.SetActive(m_Btn, true);
                m_btnLabel.text = Dict.Get("Str_Id_3401");
                break;
            default:
                break;
        }
    }

    public void OnClosePanel()
    {
        UIManager.Instance.HideWindowByName("GemsTips");
    }

    /// <summary>
    /// In T_None mode the press does nothing but still closes the window below.
    /// </summary>
    public void OnBtnClick()
    {
        switch (m_tipsType)
        {
            case GemsTipsType.T_None:
                 break;
            case GemsTipsType.T_Equip:
                 // A refused equip shows a tip and sends nothing to the lobby.
                 if (CheckCanEquip())
                 {
                     LogicForGfxThread.PublishLogicEvent("inlay_gem", "lobby", m_itemGuid, GemsEquipMgr.m_curSelectEquipPos, (int)GemsOperationItems.m_curGemsOperationPos);
                 }
                 else
                 {
                     DFMUtils.Instance.SendScreeTipCenter("Str_Id_3461");
                 }
                break;
            case GemsTipsType.T_UnEquip:
                LogicForGfxThread.PublishLogicEvent("erase_gem", "lobby", GemsEquipMgr.m_curSelectEquipPos, (int)GemsOperationItems.m_curGemsOperationPos);
                break;
        }

        UIManager.Instance.HideWindowByName("GemsTips");
    }
    /// <summary>
    /// Returns true when the item config, role or gem data is missing. It returns false when
    /// another socket of the selected equipment holds a gem with the same m_GemGroup. The target
    /// socket is skipped, so replacing a gem of the same group there is allowed. For example, if
    /// socket 1 holds group 7, a group-7 gem is refused for socket 3 and accepted for socket 1.
    /// </summary>
    private bool CheckCanEquip()
    {
        bool ret = true;
        ItemConfig v_ItemConfig = ItemConfigProvider.Instance.GetItemConfig(m_ItemID);
        if (null == v_ItemConfig)
        {
            return ret;
        }

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            GemDataInfo gemData = role.Gems[GemsEquipMgr.m_curSelectEquipPos];
            if (null != gemData)
            {
                // Covers socket indexes 0 to 4, the same count as GemsOperationItems.goNums.
                for (int i = 0; i < 5; i++)
                {
                    if (i == (int)GemsOperationItems.m_curGemsOperationPos)
                    {
                        continue;
                    }
                    ItemDataInfo itemInfo = gemData.GetGem(i);
                    if (null != itemInfo && itemInfo.ItemConfig.m_GemGroup == v_ItemConfig.m_GemGroup)
                    {
                        ret = false;
                        break;
                    }
                }
            }
        }
    
        return ret;
    }
}
