/*
 * Gem details popup. InitPanel with an ItemDataInfo fills icon, installation positions, attribute
 * text and fight-score difference for an owned gem and sets the button by mode: hidden for T_None,
 * an equip label for T_Equip, and for T_Exchange a label that depends on whether MagicCompound's
 * selected slot is empty. InitPanel with an item id fills the same texts from config and hides the
 * button. OnClickBtn acts on the stored mode and gem: equip mode either opens MagicTips2 to
 * confirm replacing the gem at UIMagicPanel.m_EquipPos or sends the inlay event directly, exchange
 * mode sends the compound exchange event, and the popup then closes.
 */
using System;
using UnityEngine;

public class MagicTips : UIBase
{
    #region 界面对象

    public MagicTipsType m_tipsType = MagicTipsType.T_None;//操作类型
    public MitaTec.ItemDataInfo m_item;
    public GameObject itemGo; //宝石信息
    public GameObject m_btn;
    public UILabel m_introduce;//宝石简介
    public UILabel m_addAbstract;   //属性加成
    public UILabel m_btnLabel;   //按钮
    public UILabel m_fightScore;//战斗力

    #endregion

    #region

    /// <summary>
    /// 初始化界面， 已经有了的宝石
    /// </summary>
    /// <param name="item"></param>
    public void InitPanel(MitaTec.ItemDataInfo item, MagicTipsType tipsType)
    {
        // Mode and item are stored before the null check because OnClickBtn acts on them later.
        m_tipsType = tipsType;
        m_item = item;
        if (m_item == null) return;
        if (itemGo != null)
        {
            //截取物品图标;
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_2, itemGo, m_item.ItemId, -1);
        }

        if (m_introduce != null)
        {
            m_introduce.text = Dict.Get("Str_Id_3404") + GetInstallationPosition(m_item.ItemId);
        }

        if (m_addAbstract != null)
        {
            // Localized text may hold the two characters backslash and n; Replace turns them into
            // real line breaks.
            m_addAbstract.text = Dict.Get(m_item.ItemConfig.m_MagicAttr).Replace("\\n", "\n");
        }

        if (m_fightScore != null)
            m_fightScore.text = string.Format(Dict.Get("Magic_Tips_FightScore_001"), MitaTec.FightScoreCalcUtility.Instance.CalcMagicDiff(item));

        if (m_btn != null)
        {
            switch (m_tipsType)
            {
                case MagicTipsType.T_None:
                    NGUITools.SetActive(m_btn, false);
                    break;
                case MagicTipsType.T_Equip: //背包中宝石
                    NGUITools.SetActive(m_btn, true);
                    if (m_btnLabel != null)
                    {
                        m_btnLabel.text = Dict.Get("Str_Id_3551");
                    }
                    break;
                case MagicTipsType.T_Exchange:
                    NGUITools.SetActive(m_btn, true);
                    if (m_btnLabel != null)
                    {
                        // The label depends on whether the compound slot being filled, m_curItem,
                        // is still empty.
                        if (MagicCompound.m_itemInfos[MagicCompound.m_curItem] == null)
                        {
                            m_btnLabel.text = Dict.Get("Str_Id_3553");
                        }
                        else
                        {
                            m_btnLabel.text = Dict.Get("Str_Id_3462");
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// 初始化界面，宝石商店使用的界面初始化
    /// </summary>
    /// <param name="itemID"></param>
    public void InitPanel(int itemID, MagicTipsType tipsType = MagicTipsType.T_None)
    {
        m_tipsType = tipsType;

        // Ids of zero or below leave the panel unchanged except for the mode.
        if (itemID <= 0) return;
        if (itemGo != null)
        {
            //截取物品图标;
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_2, itemGo, itemID, -1);
        }

        if (m_introduce != null)
        {
            m_introduce.text = Dict.Get("Str_Id_3404") + GetInstallationPosition(itemID);
        }

        MitaTec.ItemConfig ic = MitaTec.ItemConfigProvider.Instance.GetItemConfig(itemID);
        if (ic != null && m_addAbstract != null)
        {
            m_addAbstract.text = Dict.Get(ic.m_MagicAttr).Replace("\\n", "\n");
        }

        MitaTec.ItemDataInfo idi = GetItemDataInfo(itemID);

        if (m_fightScore != null)
            m_fightScore.text = string.Format(Dict.Get("Magic_Tips_FightScore_001"), MitaTec.FightScoreCalcUtility.Instance.CalcMagicDiff(GetItemDataInfo(itemID)));

        if (m_btn != null)
        {
            NGUITools.SetActive(m_btn, false);
        }
    }

    /// <summary>
    /// 获宝石得安置部位
    /// </summary>
    /// <param name="itemID"></param>
    /// <returns></returns>
    private string GetInstallationPosition(int itemID)
    {
        // Joins the localized name of each m_MagicType value with commas, e.g. [1, 3] gives
        // name1,name3; each value indexes s_dictAry and so must be 0 to 11.
        string InstallationPosition = string.Empty;
        MitaTec.ItemConfig Icfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(itemID);
        if (Icfg != null)
        {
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
        UIManager.Instance.HideWindowByName("MagicTips");
    }
    /// <summary>
    /// 切换操作
    /// </summary>
    public void OnClickBtn()
    {
        switch (m_tipsType)
        {
            case MagicTipsType.T_None:
                break;
            case MagicTipsType.T_Equip:
                // A gem already at m_EquipPos means a swap, confirmed in MagicTips2; an empty
                // position is inlaid directly with its index and this gem's guid.
                MitaTec.ItemDataInfo itemData = CheckEquipPosHasMagic();
                if (itemData != null)
                {
                    UIManager.Instance.ShowWindowByName("MagicTips2");
                    GameObject go = UIManager.Instance.GetWindowGoByName("MagicTips2");
                    if (go == null) return;
                    MagicTips2 magicTips = go.GetComponent<MagicTips2>();
                    if (magicTips == null) return;
                    magicTips.InitPanel(itemData, m_item);
                }
                else
                {
                    MitaTec.LogicForGfxThread.PublishLogicEvent("ge_inlay_magic", "lobby", UIMagicPanel.m_EquipPos, m_item.ItemGuid);   
                }
                break;
            case MagicTipsType.T_Exchange:
                MitaTec.LogicForGfxThread.EventForGfx.Publish("magic_compound_exchange","magic",m_item);
                break;
        }

        // Runs after each mode, but the early returns above when MagicTips2 or its component can't
        // be found leave this popup open.
        ClosePanel();
    }

    /// <summary>
    /// 查找是否已有宝石装备
    /// </summary>
    /// <returns></returns>
    private MitaTec.ItemDataInfo CheckEquipPosHasMagic()
    {
        MitaTec.ItemDataInfo itemData = null;
        MitaTec.RoleInfo ri = MitaTec.LobbyClient.Instance.CurrentRole;
        if (ri != null)
        {
            // A null entry means nothing is inlaid at the position, the same reading
            // UIMagicPanel.GetEquipPosMagic uses.
            itemData = ri.Magics[UIMagicPanel.m_EquipPos];
        }
        return itemData;
    }
    /// <summary>
    /// 获取已有宝石信息 
    /// </summary>
    /// <returns></returns>
    private MitaTec.ItemDataInfo GetItemDataInfo(int itemId)
    {
        MitaTec.ItemDataInfo itemData = null;
        MitaTec.RoleInfo ri = MitaTec.LobbyClient.Instance.CurrentRole;
        if (ri != null)
        {
            for (int i = 0; i < ri.Items.Count; ++i)
            {
                // The loop doesn't stop at a match, so with several items of one id the last in
                // ri.Items is returned; null if none match.
                if (ri.Items[i].ItemId == itemId)
                {
                    itemData = ri.GetItemData(ri.Items[i].ItemGuid);
                }
            }
        }
        return itemData;
    }
    #endregion
}
