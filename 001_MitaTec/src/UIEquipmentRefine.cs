/*
 * Drives the equipment refine panel for one wear part of the current role. It shows the equipped
 * item, the current and next refine icons and attributes, the exp bar, the material cost and the
 * equipment level requirement. Init is the main entry point and stores the wear part, item id and
 * level state that Refresh, the condition check and the result handler reuse. A refine click
 * checks max level, materials and equipment level locally, then shows a connect hint and publishes
 * a lobby event carrying the wear part. HandleRefineEquipResult hides the hint, reports any exp
 * gained against the value saved by SetExpBar, and re-runs Init. UIRefineHelper provides static
 * lookups on the current role and the refine configs, and attaches refine effects to hero models.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class UIEquipmentRefine : MonoBehaviour
{
    public UILabel lblEquipmentName;
    public UILabel lblCurrentLevelAttr;
    public UILabel lblNextLevelAttr;
    public UISprite spCurrentRefine;
    public UISprite spNextRefine;
    public UISlot equipmentSlot;
    public UICostItemSlot costItemSlot;
    public UILabel lblExpValue;
    public UILabel lblExpReduceHint;
    public UISlider sliderExpValue;
    public UILabel lblLevelRequire;
    public GameObject goCostItem;
    public GameObject goFullLevelHint;

    /// <summary>
    /// Set in Init; while true, CheckRefineLevelUpCondition rejects the refine before it reaches
    /// the material or level checks.
    /// </summary>
    private bool m_IsLevelMax;            //是否满等级

    private int m_ItemId = -1;    
    private int m_EquipWearPart = -1;
    private int m_CurrentRefineLv = -1;
    private int m_CurrentEquipmentLv = -1;
    private int m_RequiredEquipmentLv = -1;

    /// <summary>
    /// Every SetExpBar call overwrites this, so it holds the exp that was on screen when the refine
    /// request went out.
    /// </summary>
    private int m_LastExpValue;            // 精练前的经验值

    void OnEnable()
    {
        Refresh();
    }

    /// <summary>
    /// Re-reads role and item data using the item id, wear part and refine level cached by the last
    /// Init; the exp bar config id is wearPart * 10 + refine level, so part 3 at level 2 reads
    /// config 32.
    /// </summary>
    void Refresh()
    {
        ItemDataInfo refresh_Equip = DFMUtils.Instance.GetEquipDataInfo(m_ItemId);

        if (refresh_Equip != null)
        {
            SetEquipmentLvRequire(refresh_Equip.Level, m_RequiredEquipmentLv);
        }

        SetCostItem(m_CurrentRefineLv, m_EquipWearPart);

        RefineInfo refresh_refine = UIRefineHelper.GetRefineInfoByWearPart(m_EquipWearPart);

        if (refresh_refine != null)
        {
            RefineEquipConfig refine_Cfg = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(m_EquipWearPart * 10 + refresh_refine.Level);

            if (refine_Cfg != null)
            {
                SetExpBar(refresh_refine.Exp, refine_Cfg.m_MaxExp, refine_Cfg);
            }
        }
    }

    internal void HandleRefineEquipResult(RefineOperationResult result)
    {
        DFMUtils.Instance.ShowCommonConnectHint(false);

        //精炼成功
        if (result == RefineOperationResult.Successed)
        {
            //提示经验上涨
            RefineInfo new_RefineInfo = UIRefineHelper.GetRefineInfoByWearPart(m_EquipWearPart);

            if (new_RefineInfo != null)
            {
                // Compares the updated exp with the value saved before the request; for example,
                // 40 before and 65 after shows a tip with 25, while a zero or negative delta shows
                // nothing.
                int exp_delta = new_RefineInfo.Exp - m_LastExpValue;

                if (exp_delta > 0)
                {
                    DFMUtils.Instance.ShowSceenTips("Refine_GetExp", exp_delta);
                }
            }
        }

        //刷新界面
        ItemDataInfo newEquipInfo = DFMUtils.Instance.GetEquipDataInfo(m_ItemId);

        // Rebuilds the whole panel from fresh data; its SetExpBar call also resets m_LastExpValue
        // for the next refine.
        Init(newEquipInfo, m_EquipWearPart);

    }

    internal void Init(ItemDataInfo equipmentInfo, int wearParts)
    {
        m_EquipWearPart = wearParts;

        // Returns before touching any widget when there is no role or no equipment, although
        // m_EquipWearPart has already been updated.
        RoleInfo curRole = LobbyClient.Instance.CurrentRole;

        if (curRole == null)
        {
            return;
        }

        if (equipmentInfo == null)
        {
            return;
        }

        m_ItemId = equipmentInfo.ItemId;
        
        int iconId = equipmentInfo.ItemId;

        if (null != equipmentSlot)
        {
            equipmentSlot.SetSlotIcon(iconId);
        }

        var equipmentConfig = ItemConfigProvider.Instance.GetItemConfig(equipmentInfo.ItemId);

        if (equipmentConfig != null && null != lblEquipmentName)
        {
            lblEquipmentName.text = Dict.Get(equipmentConfig.m_ItemName);
        }

        RefineInfo refineInfo = curRole.GetRefineData(wearParts);

        if (refineInfo != null)
        {
            m_CurrentRefineLv = refineInfo.Level;
            
            // The config id uses the same formula as UIRefineHelper.GetRefineEquipConfigId; for
            // example, part 2 at level 3 reads config 23.
            RefineEquipConfig refineConfig = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(wearParts * 10 + refineInfo.Level);

            if (refineConfig != null)
            {
                SetExpBar(refineInfo.Exp, refineConfig.m_MaxExp, refineConfig);

                //当前精炼等级
                SetRefineIcon(refineInfo.Level, spCurrentRefine);
                SetPropertyAdded(lblCurrentLevelAttr, refineConfig.m_AppendAttributeConfigLink);
                
                //已经达到满级，显示已满级图片
                SetFullLevelStyle(refineConfig.m_NextLv <= 0);

                //下一级属性
                if (refineConfig.m_NextLv > 0)
                {
                    // A positive m_NextLv means another level exists: the next column shows level
                    // + 1 (config id one higher, e.g. 23 to 24), the cost comes from the current
                    // level's config, and the equipment requirement comes from the base config of
                    // level + 1.
                    m_IsLevelMax = false;
                    
                    SetRefineIcon(refineInfo.Level + 1, spNextRefine);

                    RefineEquipConfig nextRefineConfig = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(wearParts * 10 + 1 + refineInfo.Level);

                    if (nextRefineConfig != null)
                    {
                        SetPropertyAdded(lblNextLevelAttr, nextRefineConfig.m_AppendAttributeConfigLink);
                    }

                    SetCostItem(refineInfo.Level, wearParts);

                    RefineBaseConfig nexLvConfig = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refineInfo.Level + 1);

                    SetEquipmentLvRequire(equipmentInfo.Level, nexLvConfig.m_EquipmentLevel);
                }
                else
                {
                    // At max level the next column repeats the current icon and attributes, and
                    // SetFullLevelStyle hides the cost and requirement widgets; the cost slot and
                    // the cached requirement keep the values they held before.
                    m_IsLevelMax = true;

                    SetRefineIcon(refineInfo.Level, spNextRefine);

                    SetPropertyAdded(lblNextLevelAttr, refineConfig.m_AppendAttributeConfigLink);
                }
            }
        }
    }
    
    /// <summary>
    /// 有关精炼满级后去掉消耗、添加满级提示
    /// </summary>
    void SetFullLevelStyle(bool isFull)
    {
        NGUIUtils.SetGameObjectVisible(goCostItem, !isFull);

        NGUIUtils.SetGameObjectVisible(goFullLevelHint, isFull);

        NGUIUtils.SetWidgetVisible(lblLevelRequire, !isFull);
    }

    void SetRefineIcon(int refineLevel, UISprite sp)
    {
        var config = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refineLevel);

        if (config == null)
        {
            return;
        }

        string spriteName = config.m_Icon;

        NGUIUtils.SetSpriteName(sp, spriteName);
    }

    void SetPropertyAdded(UILabel lbl, int propertyId)
    {
        // This color markup is handed to the formatter, and entries are joined with "[-]\n", which
        // closes the previous entry's color before each line break; a null list shows the
        // no-attribute text, while an empty list leaves the label empty.
        string strColor = "[ff00ee]";

        List<string> list = UIAppendAttrManager.Instance.GetFormatAppendProperty(propertyId, strColor);

        if (list == null)
        {
            NGUIUtils.SetLabelText(lbl, Dict.Get("Refine_NoAttr"));
            return;
        }
        
        string strAll = string.Empty;
        
        for (int i = 0; i < list.Count; i++)
        {
            if (string.IsNullOrEmpty(strAll))
            {
                strAll += list[i];
            }
            else
            {
                strAll += "[-]\n" + list[i];
            }
        }
        NGUIUtils.SetLabelText(lbl, strAll);
    }

    void SetCostItem(int refineLevel, int wearParts)
    {
        int configId = UIRefineHelper.GetRefineEquipConfigId(refineLevel, wearParts);
        
        var config = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(configId);

        if (config == null)
        {
            return ;
        }

        // The slot receives the main cost item and two replacement ids, and their owned counts are
        // summed against m_CostNum_1, so any mix of the three can cover the cost.
        List<int> materials = new List<int>();

        materials.Add(config.m_CostItemID_1);
        materials.Add(config.m_ReplaceCostItemID_1);
        materials.Add(config.m_ReplaceCostItemID_2);

        int num = config.m_CostNum_1;

        if (null != costItemSlot)
        {
            costItemSlot.Init(materials, num);
        }
    }

    void SetExpBar(int exp, int maxExp, RefineEquipConfig cfg)
    {
        m_LastExpValue = exp;           //保存旧的值，用于提示经验上涨

        // A maxExp of zero or below skips the progress update to avoid dividing by zero, but the
        // label still shows exp/maxExp.
        if (maxExp > 0)
        {
            NGUIUtils.SetProgressBar(sliderExpValue, (float)exp / maxExp);
        }

        if(null != sliderExpValue)
        {
            // The fill sprite is hidden whenever exp is zero or below, so an empty bar draws no
            // foreground.
            NGUIUtils.SetWidgetVisible(sliderExpValue.foregroundWidget, exp > 0);
        }

        NGUIUtils.SetLabelText(lblExpValue, exp + "/" + maxExp);

        string content = "EquipmentRefine_1";

        int expRed = cfg.m_DailyLossExp;
        
        NGUIUtils.SetLabelText(lblExpReduceHint, Dict.Format(content, expRed));
    }

    private void SetEquipmentLvRequire(int equipmentLevel, int requireLevel)
    {
        // Caches both levels for CheckRefineLevelUpCondition; the label turns green when
        // equipmentLevel >= requireLevel, so 30 against 25 is green and 20 against 25 is red.
        m_RequiredEquipmentLv = requireLevel;
        m_CurrentEquipmentLv = equipmentLevel;

        string lv = "Lv.";

        NGUIUtils.SetLabelText(lblLevelRequire, lv + requireLevel.ToString());

        NGUIUtils.SetLabelColor(lblLevelRequire, equipmentLevel >= requireLevel ? Color.green : Color.red);
    }

    public void OnRefineBtnClick()
    {
        string refine_Message = string.Empty;

        if (!CheckRefineLevelUpCondition(out refine_Message))
        {
            DFMUtils.Instance.ShowScreenTips(refine_Message);

            return;
        }

        // The connect hint stays up until HandleRefineEquipResult clears it.
        DFMUtils.Instance.ShowCommonConnectHint(true);

        LogicForGfxThread.PublishLogicEvent("ge_refine_equip",     //点击精炼按钮
                                                 "lobby",
                                                 m_EquipWearPart);
    }

    /// <summary>
    /// Checks run in order (max level, then materials, then equipment level), and only the first
    /// failure's message is returned; msg stays empty on success.
    /// </summary>
    bool CheckRefineLevelUpCondition(out string msg)
    {
        msg = string.Empty;

        if (m_IsLevelMax)
        {
            msg = Dict.Get("StrDictionary_String_194");

            return false;
        }

        if (null != costItemSlot && !costItemSlot.IsItemEnough())
        {
            msg = Dict.Get("Refine_CostError");

            return false;
        }

        // Both values are -1 until SetEquipmentLvRequire runs, so this check passes before then.
        if (m_CurrentEquipmentLv < m_RequiredEquipmentLv)
        {
            msg = "Refine_LevelError";

            msg = Dict.Format(msg, m_RequiredEquipmentLv);

            return false;
        }
        
        return true;
    }

    public void OnPreviewBtnClick()
    {
        string window = "RefinePreview";

        UIManager.Instance.ShowWindowByName(window);
    }
}

/// <summary>
/// Static helpers over the current role and the refine configs; the role lookups fall back to 0 or
/// null when there is no current role.
/// </summary>
class UIRefineHelper
{
    internal static int GetRoleMinRefineLevel()
    {
        int minRefineLevel = 0;

        RoleInfo curRole = LobbyClient.Instance.CurrentRole;

        if (curRole == null)
        {
            return minRefineLevel;
        }

        return curRole.GetMinRefineLevel();
    }

    internal static RefineInfo GetRefineInfoByWearPart(int wearPart)
    {
        RoleInfo curRole = LobbyClient.Instance.CurrentRole;

        if (curRole != null)
        {
            return curRole.GetRefineData(wearPart);
        }

        return null;
    }

    internal static int GetRefineLvByWearPart(int wearPart)
    {
        RefineInfo refineInfo = GetRefineInfoByWearPart(wearPart);

        if (refineInfo != null)
        {
            return refineInfo.Level;
        }

        return 0;
    }

    internal static RefineBaseConfig GetBaseConfig(int refineLv)
    {
        return RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refineLv);
    }

    internal static string GetRefineIconSpriteName(int refineLv)
    {
        RefineBaseConfig cfg = GetBaseConfig(refineLv);

        if (cfg != null)
        {
            return cfg.m_Icon;
        }

        return string.Empty;
    }

    /// <summary>
    /// For example, wear part 4 at refine level 3 gives 43; ids for different parts stay distinct
    /// only while levels stay within 0 to 9.
    /// </summary>
    internal static int GetRefineEquipConfigId(int refineLv, int wearParts)
    {
        return wearParts * 10 + refineLv;
    }

    /// <summary>
    /// Finds the model's ef_preview node, destroys any child already named RefineEffect, and
    /// attaches a fresh instance of the level's effect under that name, so repeated calls replace
    /// the effect instead of stacking copies. A missing model, config or node ends the call before
    /// anything changes, but a missing effect resource ends it after the old effect has already
    /// been removed.
    /// </summary>
    internal static void CreateHeroRefine(int refineLevel, GameObject model)
    {
        string childNodeName = "RefineEffect";

        if (null == model)
        {
            return;
        }

        RefineBaseConfig cfg = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refineLevel);

        if (cfg == null)
        {
            return;
        }

        Transform bip = GfxModule.Skill.Trigers.TriggerUtil.GetChildNodeByName(model, "ef_preview");
        if (null == bip)
        {
            return;
        }

        //if has,destroy it
        Transform childTransform = bip.Find(childNodeName);

        if (null != childTransform)
        {
            NGUITools.Destroy(childTransform.gameObject);
        }
        
        //create new child
        string effectName = cfg.m_Effect;

        GameObject refineEffect = ResourceSystem.GetSharedResource(effectName) as GameObject;

        if (null == refineEffect)
        {
            return;
        }

        //add effect
        GameObject refineChildTemp = NGUITools.AddChild(bip.gameObject, refineEffect);

        refineChildTemp.name = childNodeName;
    }

    internal static void CreateHeroRefine(GfxUserInfo gfxInfo)
    {
        // Skips a null gfxInfo or an m_RefineId of 0 or below; the model lookup may still return
        // null, which the other overload handles.
        if (gfxInfo == null || gfxInfo.m_RefineId <= 0)
        {
            return;
        }

        GameObject model = LogicForGfxThread.GetGameObject(gfxInfo.m_ActorId);

        //锻造效果
        CreateHeroRefine(gfxInfo.m_RefineId, model);
    }
}
