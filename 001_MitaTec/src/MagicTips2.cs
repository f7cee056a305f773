/*
 * Confirmation popup for replacing the gem inlaid at UIMagicPanel.m_EquipPos, opened from
 * MagicTips with the inlaid gem and the candidate. InitPanel shows both side by side with icons,
 * attribute texts and fight-score differences. OnClickBtn opens a two-button dialog whose callback
 * sends the inlay event for the candidate and closes the popup.
 */
using System;
using UnityEngine;

public class MagicTips2 : UIBase 
{
    #region 界面对象

    public MitaTec.ItemDataInfo m_item;
    public MitaTec.ItemDataInfo m_itemExchange;

    public GameObject itemGo;   //装备的宝石信息
    public GameObject itemGoExchange;//交换后得宝石信息

    public UILabel m_addAbstract;   //装备的宝石能提供属性描述
    public UILabel m_addAbstractExchange;//交换后得宝石能提供得属性描述

    public UILabel m_note;  //提示

    /// <summary>
    /// 已装备宝石战斗力
    /// </summary>
    public UILabel m_fightScore;
    /// <summary>
    /// 待装备宝石战斗力
    /// </summary>
    public UILabel m_fightScoreExchange;

    #endregion

    #region

    public void InitPanel(MitaTec.ItemDataInfo item, MitaTec.ItemDataInfo itemExchange)
    {
        m_item = item;
        m_itemExchange = itemExchange;
        // Both gems are needed; if either is null the panel keeps what it showed before.
        if (m_item == null) return;
        if (m_itemExchange == null) return;
        // Icons and texts are set in pairs, so one missing widget leaves its partner unset as
        // well.
        if (itemGo != null && itemGoExchange != null)
        {
            //截取物品图标;
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_2, itemGo, m_item.ItemId, -1);
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_2, itemGoExchange, m_itemExchange.ItemId, -1);
        }

        if (m_addAbstract != null && m_addAbstractExchange != null)
        {
            m_addAbstract.text = Dict.Get(m_item.ItemConfig.m_MagicAttr).Replace("\\n", "\n");
            m_addAbstractExchange.text = Dict.Get(m_itemExchange.ItemConfig.m_MagicAttr).Replace("\\n", "\n");
        }

        if (m_note != null)
        {
            // The note shares its key with the dialog text shown by OnClickBtn.
            m_note.text = Dict.Get("Magic_Tips_001").Replace("\\n", "\n");
        }

        if (m_fightScore != null)
        {
            m_fightScore.text = string.Format(Dict.Get("Magic_Tips_FightScore_001"), MitaTec.FightScoreCalcUtility.Instance.CalcMagicDiff(item));
        }
        if (m_fightScoreExchange != null)
        {
            m_fightScoreExchange.text = string.Format(Dict.Get("Magic_Tips_FightScore_001"), MitaTec.FightScoreCalcUtility.Instance.CalcMagicDiff(itemExchange));
        }
    }

    /// <summary>
    /// 获宝石得安置部位
    /// </summary>
    /// <param name="itemid"></param>
    /// <returns></returns>
    private string GetInstallationPosition(int itemid)
    {
        string InstallationPosition = string.Empty;
        MitaTec.ItemConfig Icfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(itemid);
        if (Icfg != null)
        {
            // Same comma-joined list of position names as MagicTips builds; each type value must
            // index s_dictAry.
            for (int i = 0; i < Icfg.m_MagicType.Count; i++)
            {
                InstallationPosition += Dict.Get(UIMagicPanel.s_dictAry[Icfg.m_MagicType[i]]);
                if (i != Icfg.m_MagicType.Count - 1)
                {
                    InstallationPosition += ",";
                } 
            }
        }
        return InstallationPosition;
    }

    /// <summary>
    /// 关闭窗体
    /// </summary>
    public void ClosePanel()
    {
        UIManager.Instance.HideWindowByName("MagicTips2");
    }

    /// <summary>
    /// Tips 中的更换操作
    /// </summary>
    public void OnClickBtn()
    {
        var funcCallback = new MitaTec.MyAction<int>(ExchangeMagicCallBack);
        DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, funcCallback, "Magic_Tips_001");
    }
    private void ExchangeMagicCallBack(int param)
    {
        // A dialog result of 2 returns without inlaying and leaves the popup open; any other value
        // goes ahead.
        if (param == 2) return;
        // m_EquipPos is read now, at confirmation, and the candidate's guid is sent for it.
        MitaTec.LogicForGfxThread.PublishLogicEvent("ge_inlay_magic", "lobby", UIMagicPanel.m_EquipPos, m_itemExchange.ItemGuid);
        ClosePanel();
    }
    #endregion
}
