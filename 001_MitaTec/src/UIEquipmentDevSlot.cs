/*
 * Shows one equipment entry in the equipment development screen, switching its visible parts by
 * development mode. Init copies the item's id, level, star level and strength level into cached
 * fields, then sets the select frame, rotation effect, level label, star row, refine icon and
 * magic icon, and finally the item icon. UpdateEquipment reruns Init with the stored wear
 * position. A click, or Select, passes the slot's data to the parent UIEquipmentDevelop and shows
 * the select frame. Child objects are found by name and cached, some lazily on first use.
 */
using MitaTec;
using System;
using UnityEngine;

/// <summary>
/// 装备强化装备栏
/// </summary>
class UIEquipmentDevSlot : UISlot
{
    /// <summary>
    /// Star sprite applied to each lit star; unlit stars are hidden rather than given another
    /// sprite.
    /// </summary>
    private const string c_BrightStar = "da-xing-xing1";
    private const string c_AshStar = "da-xing-xing2";
    private const string c_RotationEffectPath = "rotationEffect";
    private const int c_NoneEquip = 0;
    /// <summary>
    /// Size of the star array; the star children are looked up as "lv0" to "lv4".
    /// </summary>
    private const int c_MaxStars = 5;

    public UILabel lblLevel;
    public GameObject goEquipLevel;
    public Transform starsParentTrans; //装备星星的父节点
    public GameObject magicTrans;

    private UISprite spRefine;
    private GameObject goSelectFrame;
    private GameObject goRotationEffect;

    private Transform m_UpdateTipTrans;

    /// <summary>
    /// Filled by InitStarsArr; an entry stays null when its child or sprite is missing, and each
    /// later use checks for null.
    /// </summary>
    private UISprite[] m_EquipmentStarsArr = new UISprite[c_MaxStars];
    private int m_EquipId;
    private int m_EquipLevel;
    private int m_EquipStarLevel;
    private int m_EquipStrengthenLevel;
    /// <summary>
    /// -1 means no wear position; role.Magics is only indexed when this is 0 or greater.
    /// </summary>
    private int m_EquipPos = -1;

    protected override void AwakeImpl()
    {
        // A failed lookup is logged instead of thrown, so the slot still finishes its awake.
        try
        {
            InitStarsArr();
            m_UpdateTipTrans = transform.Find("UpgradeTip");
            Transform tfm = transform.Find("Frame");
            if (tfm != null)
            {
                goSelectFrame = tfm.gameObject;
            }
            tfm = transform.Find("lbl_level");
            if (null != tfm)
            {
                spRefine = NGUIUtils.GetComponent<UISprite>(tfm.gameObject);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //在该厨具被隐藏时，置相应的星级图标也为隐藏状态
    protected override void OnDisableImpl()
    {
        if (starsParentTrans != null)
        {
            NGUITools.SetActive(starsParentTrans.gameObject, false);
        }
    }

    /// <summary>
    /// 初始化装备信息栏
    /// </summary>
    internal void Init(ItemDataInfo equipInfo, int equipPos, UIEquipmentDevSlotType devType)
    {
        // Null info resets the slot to empty: id 0 makes OnClick return early and
        // HavenInitEquiment return false.
        if (equipInfo != null)
        {
            m_EquipId = equipInfo.ItemId;
            m_EquipLevel = equipInfo.Level;
            m_EquipStarLevel = equipInfo.EnhanceStarLevel;
            m_EquipStrengthenLevel = equipInfo.StrengthLevel;
            m_EquipPos = equipPos;
        }
        else
        {
            m_EquipId = 0;
            m_EquipLevel = 0;
            m_EquipStarLevel = 0;
            m_EquipPos = -1;
            m_EquipStrengthenLevel = 0;
        }
        // 在更新之前把信息选择框显示为消失
        ShowSelectFrame(false);

        // 设置厨具旋转框
        SetRotationEffect(devType);

        //设置次级ui的类型    
        SetEquipmentType(devType);           
     
        //设置厨具的星级
        SetEquipmentStars(m_EquipStarLevel);

        //设置厨具的强化等级
        SetLevelLabelStyle(devType);

        //设置精炼等级
        if (devType == UIEquipmentDevSlotType.TYPE_Refine)
        {
            // The refine level comes from the wear position, not from the item, so an empty slot
            // passes -1.
            int refineLv = UIRefineHelper.GetRefineLvByWearPart(m_EquipPos);
            SetEquipmentRefine(refineLv);         
            //精炼界面 Slot上不显示提示
            ShowGuideNotice(false);
        }
        //设置魔法等级
        if (devType == UIEquipmentDevSlotType.TYPE_Magic)
        {
            // This runs after SetEquipmentType and SetLevelLabelStyle, so in magic mode it has the
            // last say and hides the level object and star row.
            SetMagicEquipmentType();            
        }
        // With an empty slot this call receives id 0.
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Equip_slot, gameObject, m_EquipId);
    }

    /// <summary>
    /// Example: LevelUp with level 12 shows "Lv.12"; Strengthen with strength level 7 shows "+7".
    /// Other modes and empty slots hide the level object. If lblLevel is null in those two modes,
    /// the visibility from SetEquipmentType stays.
    /// </summary>
    private void SetLevelLabelStyle(UIEquipmentDevSlotType devType)
    {
        if (devType == UIEquipmentDevSlotType.TYPE_LevelUp || devType == UIEquipmentDevSlotType.TYPE_Strengthen)
        {
            int level = devType == UIEquipmentDevSlotType.TYPE_LevelUp ? m_EquipLevel : m_EquipStrengthenLevel;
            string prefix = devType == UIEquipmentDevSlotType.TYPE_LevelUp ? "Lv." : "+";
            if (lblLevel != null)
            {
                if (m_EquipId > 0)
                {
                    if (null != goEquipLevel && !NGUITools.GetActive(goEquipLevel)) { NGUITools.SetActive(goEquipLevel, true); }

                    lblLevel.text = prefix + level.ToString();
                }
                else
                {
                    if (null != goEquipLevel) { NGUITools.SetActive(goEquipLevel, false); }
                }
            }
        }
        else
        {
            if (null != goEquipLevel) { NGUITools.SetActive(goEquipLevel, false); }
        }
    }

    /// <summary>
    /// 更新装备信息栏
    /// </summary>
    internal void UpdateEquipment(ItemDataInfo equipInfo, UIEquipmentDevSlotType devType)
    {
        // Null info is ignored and the current display is kept.
        if (equipInfo == null)
        {
            return;
        }

        // The update carries no position, so the one from the last Init or from the EquipmentPos
        // setter is reused.
        Init(equipInfo, m_EquipPos, devType);
    }

    private void SetRotationEffect(UIEquipmentDevSlotType devType)
    {
        if (null == goRotationEffect)
        {
            Transform tfm = transform.Find(c_RotationEffectPath);
            goRotationEffect = tfm.gameObject;
        }
        if (null != goRotationEffect)
        {
            // Shown only in Strengthen mode at strength level 9 or more: +8 keeps it hidden, +9
            // shows it.
            NGUITools.SetActive(goRotationEffect, devType == UIEquipmentDevSlotType.TYPE_Strengthen && (m_EquipStrengthenLevel >= 9));
        }
    }

    void OnClick()
    {
        if (m_EquipId == 0)
        {
            return;
        }

        // The parent panel receives id, level and position to fill its right frame.
        UIEquipmentDevelop equipDev = NGUITools.FindInParents<UIEquipmentDevelop>(gameObject);
        if (equipDev != null)
        {
            equipDev.UpdateRightFrame(m_EquipId, m_EquipLevel, m_EquipPos);
        }
        // Only this slot's frame is shown here; hiding other slots' frames is not done in this
        // class.
        ShowSelectFrame(true);
    }

    internal int EquipmentId
    {
        get
        {
            return m_EquipId;
        }
    }

    internal int EquipmentPos
    {
        get { return m_EquipPos; }
        // Lets the owner set the position before calling UpdateEquipment.
        set { m_EquipPos = value; }
    }

    internal int EquipmentLevel
    {
        get
        {
            return m_EquipLevel;
        }
    }

    private void InitStarsArr()
    {
        if (starsParentTrans == null)
        {
            // Falls back to the "EquipStars" child when the field was not set.
            starsParentTrans = transform.Find("EquipStars");
        }
        if (starsParentTrans != null)
        {
            for (int i = 0; i < m_EquipmentStarsArr.Length; i++)
            {
                Transform trans = starsParentTrans.Find("lv" + i);
                if (trans != null)
                {
                    // Each found star starts hidden until SetEquipmentStars runs.
                    NGUITools.SetActive(trans.gameObject, false);
                    UISprite sprite = trans.GetComponent<UISprite>();
                    if (sprite != null)
                    {
                        m_EquipmentStarsArr[i] = sprite;
                    }
                }
            }
        }
    }

    private void SetEquipmentType(UIEquipmentDevSlotType devType)
    {
        // StarLift mode shows the star row in place of the level object; every other mode does the
        // reverse.
        bool isLvUi = (devType != UIEquipmentDevSlotType.TYPE_StarLift);//星级界面不显示LVUI
        if(goEquipLevel != null)
        {
            NGUITools.SetActive(goEquipLevel, isLvUi);
        }
        if (starsParentTrans != null)
        {
            NGUITools.SetActive(starsParentTrans.gameObject, !isLvUi);
        }
        // 魔法UI
        if (magicTrans != null)
        {
            // Always hidden here; SetMagicEquipmentType shows it again in magic mode.
            NGUITools.SetActive(magicTrans, false);
        }

        // Visible only in Refine mode; SetEquipmentRefine may hide it again when the refine level
        // is below 1.
        NGUIUtils.SetGameObjectVisible(spRefine.gameObject, devType == UIEquipmentDevSlotType.TYPE_Refine);
    }

    private void SetMagicEquipmentType()
    {
        // The magic icon is shown only when the current role has an item at this position.
        if (magicTrans != null && GetEquipPosMagic())
        {
            var role = LobbyClient.Instance.CurrentRole;
            if (role != null)
            {
                if (m_EquipPos >= 0 && role.Magics[m_EquipPos] != null)
                {
                    var sprite = magicTrans.GetComponent<UISprite>();
                    if (sprite != null)
                    {
                        // The name is "MagicLv0" plus the item's magic group, so group 3 gives
                        // "MagicLv03".
                        sprite.spriteName = "MagicLv0" + role.Magics[m_EquipPos].ItemConfig.m_MagicGroup;
                    }
                }
            }
            
            NGUITools.SetActive(magicTrans, true);
        }
        // Hidden in magic mode whether or not a magic item exists at this position.
        if (goEquipLevel != null)
        {
            NGUITools.SetActive(goEquipLevel, false);
        }
        if (starsParentTrans != null)
        {
           NGUITools.SetActive(starsParentTrans.gameObject, false);
        }
    }

    private bool GetEquipPosMagic()
    {
        // True only when there is a current role, the position is 0 or more, and that entry in
        // role.Magics is not null.
        bool havenMagicPos = false;
        var role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            if (m_EquipPos >= 0 && role.Magics[m_EquipPos] != null)
            {
                havenMagicPos = true;
               
            }
        }
        return havenMagicPos;
    }

    private void SetEquipmentStars(int enhanceLevel)
    {       
        // Example: level 3 lights and shows lv0 to lv2 and hides lv3 and lv4. Levels above 5 show
        // all five stars; 0 or less shows none.
        for (int i = 0; i < c_MaxStars; i++)
        {
            string spriteName = c_BrightStar;
            bool isSpriteVisibled = (i < enhanceLevel) ? true : false;
            if (isSpriteVisibled && m_EquipmentStarsArr[i] != null)
            {
                m_EquipmentStarsArr[i].spriteName = spriteName;
            }
           if ( m_EquipmentStarsArr[i] != null) 
           {
               NGUITools.SetActive(m_EquipmentStarsArr[i].gameObject, isSpriteVisibled);
           }
        }
    }

    /// <summary>
    /// 设置精炼图标
    /// </summary>
    /// <param name="refineLevel"></param>
    private void SetEquipmentRefine(int refineLevel)
    {
        // Refine level 0 hides the icon; 1 or more shows the icon for that level.
        int visibleRefineLv = 1;
        NGUIUtils.SetWidgetVisible(spRefine, (refineLevel >= visibleRefineLv));
        if ((refineLevel >= visibleRefineLv))
        {
            string spName = UIRefineHelper.GetRefineIconSpriteName(refineLevel);
            NGUIUtils.SetSpriteName(spRefine, spName);
        }
    }

    /// <summary>
    /// ShowSelectFrame 是否显示这个信息栏的选择框
    /// </summary>
    /// <param name="visible">显示和隐藏</param>
    internal void ShowSelectFrame(bool visible)
    {
        // Looked up again in case this runs before AwakeImpl has cached the frame.
        if (null == goSelectFrame)
        {
            Transform tfm = transform.Find("Frame");
            if (tfm != null)
            {
                goSelectFrame = tfm.gameObject;
            }
        }
        if (goSelectFrame != null)
        {
            NGUITools.SetActive(goSelectFrame, visible);
        }
    }

    internal void ShowGuideNotice(bool visible)
    {
        // Same lazy lookup as the select frame.
        if (null == m_UpdateTipTrans) 
        {
            m_UpdateTipTrans = transform.Find("UpgradeTip");
        }
        if (m_UpdateTipTrans != null)
        {
            NGUITools.SetActive(m_UpdateTipTrans.gameObject, visible);
        }
    }

    internal void HandleRefineLevelUp(int refineLv)
    {
        string effectPath = "UI/EquipDevelop/Refine_Effect";
        // Loads the shared effect prefab and places an instance under the refine sprite, with the
        // icon taken from the config of the new refine level. Nothing happens when the prefab or
        // spRefine is missing.
        GameObject prefab = ResourceSystem.GetSharedResource(effectPath) as GameObject; 
        if (null != prefab && null != spRefine)
        {   
                GameObject effectObj = NGUITools.AddChild(spRefine.gameObject, prefab);
                RefineBaseConfig config = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refineLv);
                if (null != config && null != effectObj)
                {
                    UISprite spIcon = effectObj.GetComponent<UISprite>();
                    NGUIUtils.SetSpriteName(spIcon, config.m_Icon);
                }
                // The effect removes itself after two seconds.
                UnityEngine.Object.Destroy(effectObj, 2.0f);
        }
    }   

    internal bool HavenInitEquiment()
    {
        // True when the slot holds an item, that is, when its id is not 0.
        return m_EquipId != 0;
    }

    /// <summary>
    /// 处理装备列表点击时候的dataUpdate
    /// </summary>
    internal void Select()
    {
        // Lets the list trigger the same path as a click, which also does nothing on an empty
        // slot.
        OnClick();
    }
}
