/*
 * Runs the character appearance screen: a rotatable 3D preview of the current role, with tabs for
 * clothing, wing and weapon effect and a checkbox per slot that hides that slot. Events from the
 * logic side drive it, and it sends hide choices back. Clothing changes rebuild the whole model;
 * wing and weapon changes only swap child parts under named nodes. The current and previous ids
 * per slot are shared state between the update, hide and mount paths. Mounting reads those ids and
 * hide flags, so callers change them in a fixed order around each mount or unmount.
 */
using MitaTec;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 外观界面
/// </summary>
public class UIFacadeDevelop : UIBase
{

    #region 变量

    /// <summary>
    /// The compound panel and the role camera are shown in opposite states by ShowCompoundUI.
    /// </summary>
    public GameObject goCompound;
    public GameObject goRoleCamera;

    public UIFashionScript fashionPanel;
    public GameObject goFashionTip;
    public GameObject goWingTip;
    public GameObject goCoolTip;
    public GameObject openSoonTip;
    //角色3d窗体
    public GameObject charTexture;
    /// <summary>
    /// The preview rotates only while UICamera reports charTexture as the hovered object; see
    /// OnFingerEvent.
    /// </summary>
    public GameObject backGround;   //由于charTexture脚本中调用nguitools会屏蔽子物体，所以采用挂在charTexture父物体上的脚本调用
    public UICommonTitle commonTitle;

    #region UI的物件引用

    //显示设置
    public GameObject hideCloth;
    public GameObject hideWing;
    public GameObject hideWeapon;

    public UIToggle toggleHideCloth;
    public UIToggle toggleHideWing;
    public UIToggle toggleHideWeapon;

    #endregion UI的物件引用

    /// <summary>
    /// m_charResource is the shared prefab fetched from ResourceSystem, and m_charGameObj is the
    /// instance built from it. ClearGameObject destroys the instance and recycles the prefab.
    /// </summary>
    public GameObject m_charResource;
    public GameObject m_charGameObj;
    public GameObject m_wingGameObj;

    /// <summary>
    /// The Cur ids drive MountComponent. The Old ids keep the last worn item, so hiding a slot can
    /// zero Cur and showing it again can restore it. An id of 0 means nothing is worn in that slot.
    /// </summary>
    public Int32 m_CurFashionId;
    public Int32 m_CurWeaponId;
    public Int32 m_CurWingId;
    public Int32 m_OldFashionId;
    public Int32 m_OldWeaponId;
    public Int32 m_OldWingId;

    /// <summary>
    /// Init sets these to false. The first OnHide* call after that only sets the flag and returns,
    /// so only later calls change anything.
    /// </summary>
    public bool m_bIsFirstCloth;
    public bool m_bIsFirstWing;
    public bool m_bIsFirstWeapon;

    /// <summary>
    /// When true, the matching slot is drawn from defaults (clothing) or left unmounted (wing) even
    /// while an item is worn.
    /// </summary>
    public bool m_hideFashion;
    public bool m_hideWing;
    public bool m_hideWeapon;
    /// <summary>
    /// Set just before this class sets a hide toggle itself, so that UpdateCharCheckBox clears it
    /// and skips publishing and rebuilding.
    /// </summary>
    public bool m_bOperByAuto;

    /// <summary>
    /// Angular speed in radians per second. OnHeroRotate converts it to degrees: 6 / π × 180 ≈
    /// 343.8°/s, or about 5.5° in a 16 ms frame.
    /// </summary>
    public float m_AngleVel = 6f;

    /// <summary>
    /// The finger position from the previous motion event. OnFingerEvent compares against it to
    /// pick the rotation direction.
    /// </summary>
    private Vector2 m_LastFingerPos = Vector2.zero;
    #endregion 变量

    #region 生命周期

    /// <summary>
    /// Empty hooks required by UIBase.
    /// </summary>
    protected override void StartImpl()
    {
    }
    protected override void UpdateImpl()
    {
    }

    /// <summary>
    /// Order matters: listeners are registered before Init reads the role, and OnClickFashionTip
    /// then opens the clothing tab and publishes ge_open_fashion_ui. Exceptions are logged and not
    /// rethrown.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddEventListner();
            Init();
            OnClickFashionTip();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Tears down the preview and the subscriptions, and removes the finger handler that Init
    /// added.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            ClearGameObject();
            UnSubscribe();

            //返回用户场景时恢复触摸检测
            TouchManager.OnFingerEvent -= OnFingerEvent;
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    // Gestures stay off only while the screen is shown; closing it hides it and turns them back on.
    protected override void OnEnableImpl()
    {
        TouchManager.GestureEnable = false;
    }

    /// <summary>
    /// Gestures come back on whenever the screen is disabled, not only when it is destroyed.
    /// </summary>
    protected override void OnDisableImpl()
    {
        TouchManager.GestureEnable = true;
    }

    #endregion 生命周期

    #region 接口

    /// <summary>
    /// Subscribes every logic-side event this screen handles and stores each handle in m_EventList,
    /// which UnSubscribe releases in OnDestroyImpl.
    /// </summary>
    private void AddEventListner()
    {
        //外观相关UI处理函数
        var tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32>("update_fashion_model", "appearance", OnUpdateChar);
        if (null != m_EventList) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe("update_common_title", "appearance", OnUpdateCommonTitle);
        if (null != m_EventList) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32, Boolean>("update_weapon_model", "fashion_weapon", OnUpdateWeapon);
        if (null != m_EventList) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32, Boolean>("update_wing_model", "fashion_wing", OnUpdateWing);
        if (null != m_EventList) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32, Int32>("ge_fashion_show_result", "ui", HandleFashionShowResult);
        if (null != m_EventList) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32, Int32>("update_fashion_hide_close", "appearance", OnUpdateFashionHideClose);       //操作seer.txt后
        if (null != m_EventList) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32>("ge_fashion_overdue", "ui", HandleFashionOverdue);
        if (null != tmpObj) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe("ge_takeoff_fashion", "appearance", HandleTakeoffFashion);
        if (null != tmpObj) m_EventList.Add(tmpObj);
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Boolean>("show_compound_ui", "fashion_compound", ShowCompoundUI);
        if (null != tmpObj) m_EventList.Add(tmpObj);
        // ge_top_fashion supplies the fallback clothing id that OnHideOrShowChar uses when nothing
        // is dressed.
        tmpObj = LogicForGfxThread.EventForGfx.Subscribe<Int32>("ge_top_fashion", "fashion_cloth", OnInitOldFashion);
        if (null != m_EventList) m_EventList.Add(tmpObj);
    }

    #region 处理外观模块返回给UI的消息

    /// <summary>
    /// Only nRet picks the tip: 0 shows one string key, and any other value shows the other.
    /// </summary>
    private void HandleFashionShowResult(Int32 nType, Int32 nRet)
    {
        if (0 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_834");
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// 刷新
    /// </summary>
    private void OnUpdateCommonTitle()
    {
        // Refreshes only the diamond count on the shared title bar.
        if (null != commonTitle)
        {
            commonTitle.RefreshDiamond();
        }
    }

    #endregion 处理外观模块返回给UI的消息

    #region 响应UI事件处理函数

    /// <summary>
    /// Hides the window registered as "Appearance"; OnDisableImpl then re-enables gestures.
    /// </summary>
    public void OnCloseUI()
    {
        UIManager.Instance.HideWindowByName("Appearance");
    }

    /// <summary>
    /// Bound to the clothing checkbox. The first call after Init is swallowed; each later call
    /// flips the clothing hide state through UpdateCharCheckBox.
    /// </summary>
    public void OnHideCloth()
    {
        if (!m_bIsFirstCloth)
        {
            m_bIsFirstCloth = true;
            return;
        }

        UpdateCharCheckBox(EnumFashionIndex.E_Fashion_Cloth);
    }

    /// <summary>
    /// Bound to the wing checkbox. It has the same first-call skip as OnHideCloth.
    /// </summary>
    public void OnHideWing()
    {
        if (!m_bIsFirstWing)
        {
            m_bIsFirstWing = true;
            return;
        }

        UpdateCharCheckBox(EnumFashionIndex.E_Fashion_Wing);
    }

    /// <summary>
    /// Bound to the weapon checkbox. It has the same first-call skip as OnHideCloth.
    /// </summary>
    public void OnHideWeapon()
    {
        if (!m_bIsFirstWeapon)
        {
            m_bIsFirstWeapon = true;
            return;
        }

        UpdateCharCheckBox(EnumFashionIndex.E_Fashion_Weapon);
    }

    #endregion 响应UI事件处理函数

    #region 外观模块定时器功能，显示/隐藏外观模型

    /// <summary>
    /// Clears a hide checkbox when the item behind it is gone. nType uses the EnumFashionIndex
    /// values: 0 wing, 1 weapon, 2 clothing. Anything outside 0..2 returns at once.
    /// </summary>
    public void OnUpdateFashionHideClose(Int32 nType, Int32 component_id)
    {
        // Rejects, for example, nType -1 or 3.
        if ((-1 >= nType) || (3 <= nType))
        {
            return;
        }

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }

        // The checkbox is unticked only when that slot is hidden and the dressed item is missing
        // or differs from component_id. For example, hidden clothing with item 500 dressed and
        // component_id 500 keeps the box ticked.
        if (nType == 2)
        {
            if (null != toggleHideCloth)
            {
                if (false == m_hideFashion)
                {
                    return;
                }

                FashionDataInfo fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Cloth);
                if ((null == fashion) || (component_id != fashion.ItemID))
                {
                    // The flag is raised before the toggle changes, so the checkbox callback sees
                    // an automatic change and does not publish a hide request.
                    m_bOperByAuto = true;
                    m_hideFashion = false;
                    toggleHideCloth.value = false;
                }
            }
        }
        else if (0 == nType)
        {
            if (null != toggleHideWing)
            {
                if (false == m_hideWing)
                {
                    return;
                }

                FashionDataInfo fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
                if ((null == fashion) || (component_id != fashion.ItemID))
                {
                    m_bOperByAuto = true;
                    m_hideWing = false;
                    toggleHideWing.value = false;
                }
            }
        }
        else if (1 == nType)
        {
            if (null != toggleHideWeapon)
            {
                if (false == m_hideWeapon)
                {
                    return;
                }

                FashionDataInfo fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
                if ((null == fashion) || (component_id != fashion.ItemID))
                {
                    m_bOperByAuto = true;
                    m_hideWeapon = false;
                    toggleHideWeapon.value = false;
                }
            }
        }
        else
        {
        }
    }

    #endregion 外观模块定时器功能，显示/隐藏外观模型

    /// <summary>
    /// 刷新模型一定是在RoleInfo的DressItemStore函数执行之前，也就是数据还没有刷新之前，故只能采用fashionid刷新模型
    /// 换服装时:同一时间只能穿戴一件服装,因此执行换服装操作时必然存在脱装备操作
    /// 现在的做法:当穿戴服装时,将时装部件信息保存到CurrentWeaponId和CurrentWingId中
    ///            当脱装备时,先将CurrentWeaponId的信息拷贝到OldWeaponId中，清空CurrentWeaponId
    ///                        再将CurrentWingId的信息拷贝到OldWingId中，清空CurrentWingId
    /// </summary>
    public void OnUpdateChar(Int32 fashionID)
    {
        // Parts are unmounted while the old instance still exists, because UnmountComponent
        // returns early without m_charGameObj. Then the instance is destroyed.
        if (null != m_charGameObj)
        {
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
            ClearGameObject();
        }

        // Rebuilds the preview body for a clothing change. A role of null, missing config or a
        // failed load leaves no model after the clear above.
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }

        // cloth is read here but the model choice below uses only the hide flag and fashionID.
        FashionDataInfo cloth = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Cloth);

        string charModelPath = null;
        // Hidden clothing always shows the hero's default model and leaves the clothing ids
        // unchanged.
        if (m_hideFashion)
        {
            PlayerConfig defConfig = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
            if (null == defConfig)
            {
                return;
            }
            charModelPath = defConfig.m_Model;
        }
        else
        {
            // The previous current id is shifted into Old before the new one is taken. For
            // example, Cur 500 and fashionID 0 give Old 500 and Cur 0, and the default model is
            // loaded.
            m_OldFashionId = m_CurFashionId;
            m_CurFashionId = fashionID;

            if (fashionID > 0)
            {
                ItemConfig fashionItem = ItemConfigProvider.Instance.GetItemConfig(m_CurFashionId);
                if (null == fashionItem)
                {
                    return;
                }
                charModelPath = fashionItem.m_Model;
            }
            else
            {
                PlayerConfig defConfig = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
                if (null == defConfig)
                {
                    return;
                }
                charModelPath = defConfig.m_Model;
            }
        }

        // The path comes from either the item config or the hero's PlayerConfig. Nothing is drawn
        // if the resource does not resolve to a GameObject.
        m_charResource = ResourceSystem.GetSharedResource(charModelPath) as GameObject;
        if (null == m_charResource)
        {
            return;
        }
        // The shared prefab is set inactive before instantiation; the copy is activated on its own
        // just below.
        NGUITools.SetActive(m_charResource, false);

        m_charGameObj = UnityEngine.Object.Instantiate(m_charResource) as GameObject;
        if (null == m_charGameObj)
        {
            return;
        }
        NGUITools.SetActive(m_charGameObj, true);

        //设置位置
        m_charGameObj.transform.localPosition = new Vector3(-0.88f, -0.88f, -1.00f);
        // Each rebuild starts from the same fixed pose, discarding any rotation from dragging.
        m_charGameObj.transform.localEulerAngles = new Vector3(0.0f, 150.00f, 0.0f);
        m_charGameObj.transform.localScale = Vector3.one;

        //重新安装部件
        MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        // Weapon and wing are remounted from m_CurWeaponId and m_CurWingId, which this method
        // leaves unchanged, so worn parts survive a clothing change.
        MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
    }

    /// <summary>
    /// Rebuilds the body after the clothing checkbox flips. Unlike OnUpdateChar, it reads the
    /// dressed clothing from RoleInfo instead of taking an id.
    /// </summary>
    private void OnHideOrShowChar()
    {
        if (null != m_charGameObj)
        {
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
            ClearGameObject();
        }

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }
        FashionDataInfo cloth = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Cloth);
        
        string charModelPath = null;
        // When clothing is shown, the model is chosen by priority: dressed item with a nonzero id,
        // then m_OldFashionId if positive, then the hero's default.
        if (!m_hideFashion)
        {
            if ((null != cloth) && (0 != cloth.ItemID))
            {
                m_CurFashionId = cloth.ItemID;

                ItemConfig fashionItem = ItemConfigProvider.Instance.GetItemConfig(m_CurFashionId);
                if (null == fashionItem)
                {
                    return;
                }
                charModelPath = fashionItem.m_Model;
            }
            else if (m_OldFashionId > 0)
            {
                // Fallback when no item is dressed: the id last recorded by OnUpdateChar or by the
                // ge_top_fashion event.
                m_CurFashionId = m_OldFashionId;

                ItemConfig fashionItem = ItemConfigProvider.Instance.GetItemConfig(m_CurFashionId);
                if (null == fashionItem)
                {
                    return;
                }
                charModelPath = fashionItem.m_Model;
            }
            else
            {
                PlayerConfig defConfig = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
                if (null == defConfig)
                {
                    return;
                }
                charModelPath = defConfig.m_Model;
            }
        }
        else
        {
            // Hidden clothing always uses the hero default model here as well.
            PlayerConfig defConfig = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
            if (null == defConfig)
            {
                return;
            }
            charModelPath = defConfig.m_Model;
        }

        // Loading, activation, pose and remounting follow the same steps as OnUpdateChar.
        m_charResource = ResourceSystem.GetSharedResource(charModelPath) as GameObject;
        if (null == m_charResource)
        {
            return;
        }
        NGUITools.SetActive(m_charResource, true);

        m_charGameObj = UnityEngine.Object.Instantiate(m_charResource) as GameObject;
        if (null == m_charGameObj)
        {
            return;
        }
        NGUITools.SetActive(m_charGameObj, true);

        //设置位置
        m_charGameObj.transform.localPosition = new Vector3(-0.88f, -0.88f, -1.00f);
        m_charGameObj.transform.localEulerAngles = new Vector3(0.0f, 150.00f, 0.0f);
        m_charGameObj.transform.localScale = Vector3.one;

        //重新安装部件
        MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
    }

    /// <summary>
    /// 刷新模型一定是在RoleInfo的DressItemStore函数执行之前，也就是数据还没有刷新之前，故只能采用fashionid刷新模型
    /// 换服装时:同一时间只能穿戴一件服装,因此执行换服装操作时必然存在脱装备操作
    /// 现在的做法:当穿戴服装时,将时装部件信息保存到CurrentWeaponId和CurrentWingId中
    ///            当脱装备时,先将CurrentWeaponId的信息拷贝到OldWeaponId中，清空CurrentWeaponId
    ///                        再将CurrentWingId的信息拷贝到OldWingId中，清空CurrentWingId
    /// </summary>
    public void OnUpdateWeapon(Int32 weaponId, Boolean isDressOn)
    {
        // Dressing the item already worn does nothing. A take-off with a matching id still goes
        // through.
        if (m_CurWeaponId == weaponId)
        {
            if (isDressOn)
            {
                return;
            }
        }

        // Taking off keeps the old id so OnHideOrShowWeapon can restore it. UnmountComponent may
        // put an XSoul or default weapon in its place.
        if (!isDressOn)
        {
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
            m_OldWeaponId = m_CurWeaponId;
            m_CurWeaponId = 0;
        }
        else
        {
            // Unmount runs before the id changes, then mount reads the new m_CurWeaponId; the
            // order is what swaps old for new.
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
            m_CurWeaponId = weaponId;
            MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        }
    }

    /// <summary>
    /// Hiding stashes the current id and zeroes it. Showing restores it from Old and mounts; if Old
    /// is 0, MountComponent takes its XSoul path.
    /// </summary>
    public void OnHideOrShowWeapon()
    {
        if (m_hideWeapon)
        {
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
            m_OldWeaponId = m_CurWeaponId;
            m_CurWeaponId = 0;
        }
        else
        {
            // m_hideWeapon is already false here, so MountComponent attaches the item for a
            // nonzero id.
            m_CurWeaponId = m_OldWeaponId;
            MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        }
    }

    /// <summary>
    /// 刷新模型一定是在RoleInfo的DressItemStore函数执行之前，也就是数据还没有刷新之前，故只能采用fashionid刷新模型
    /// 换服装时:同一时间只能穿戴一件服装,因此执行换服装操作时必然存在脱装备操作
    /// 现在的做法:当穿戴服装时,将时装部件信息保存到CurrentWeaponId和CurrentWingId中
    ///            当脱装备时,先将CurrentWeaponId的信息拷贝到OldWeaponId中，清空CurrentWeaponId
    ///                        再将CurrentWingId的信息拷贝到OldWingId中，清空CurrentWingId
    /// </summary>
    public void OnUpdateWing(Int32 wingId, Boolean isDressOn)
    {
        // Same rules as OnUpdateWeapon. Unmount must run while m_CurWingId still holds the old
        // wing, because UnmountComponent looks up that wing's config to find the parts to remove.
        if (m_CurWingId == wingId)
        {
            if (isDressOn)
            {
                return;
            }
        }

        // Taking off stores the wing in Old and zeroes Cur.
        if (!isDressOn)
        {
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
            m_OldWingId = m_CurWingId;
            m_CurWingId = 0;
        }
        else
        {
            // Removes the old wing's parts, records the new id, then mounts it.
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
            m_CurWingId = wingId;
            MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
        }
    }

    /// <summary>
    /// Hiding or showing the wing moves the id between Cur and Old in the same way as
    /// OnHideOrShowWeapon.
    /// </summary>
    public void OnHideOrShowWing()
    {
        if (m_hideWing)
        {
            UnmountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
            m_OldWingId = m_CurWingId;
            m_CurWingId = 0;
        }
        else
        {
            m_CurWingId = m_OldWingId;
            MountComponent(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
        }
    }

    /// <summary>
    /// Shows every tab panel and every hide row at once.
    /// </summary>
    public void OnOpenAllTip()
    {
        NGUITools.SetActive(goFashionTip, true);
        NGUITools.SetActive(goCoolTip, true);
        NGUITools.SetActive(goWingTip, true);
        NGUITools.SetActive(hideCloth, true);
        NGUITools.SetActive(hideWing, true);
        NGUITools.SetActive(hideWeapon, true);
    }

    //时装
    public void OnClickFashionTip()
    {
        // The clothing tab shows only the clothing panel and its hide row, and asks the logic side
        // to open the clothing list.
        NGUITools.SetActive(goFashionTip, true);
        NGUITools.SetActive(goCoolTip, false);
        NGUITools.SetActive(goWingTip, false);
        NGUITools.SetActive(hideCloth, true);
        NGUITools.SetActive(hideWing, false);
        NGUITools.SetActive(hideWeapon, false);
        LogicForGfxThread.EventForGfx.Publish("ge_open_fashion_ui", "ui");
    }

    //翅膀
    public void OnClickWingTip()
    {
        NGUITools.SetActive(goFashionTip, false);
        NGUITools.SetActive(goCoolTip, false);
        NGUITools.SetActive(goWingTip, true);
        NGUITools.SetActive(hideCloth, false);
        NGUITools.SetActive(hideWing, true);
        NGUITools.SetActive(hideWeapon, false);
        LogicForGfxThread.EventForGfx.Publish("ge_open_wing_ui", "ui");
    }

    //特效
    public void OnClickWeaponTip()
    {
        // The weapon tab pairs goCoolTip with the weapon hide row.
        NGUITools.SetActive(goFashionTip, false);
        NGUITools.SetActive(goCoolTip, true);
        NGUITools.SetActive(goWingTip, false);
        NGUITools.SetActive(hideCloth, false);
        NGUITools.SetActive(hideWing, false);
        NGUITools.SetActive(hideWeapon, true);
        LogicForGfxThread.EventForGfx.Publish("ge_open_weapon_ui", "ui");
    }

    /// <summary>
    /// Only records the id; no model is rebuilt until OnHideOrShowChar needs it.
    /// </summary>
    public void OnInitOldFashion(Int32 nTopFashionId)
    {
        m_OldFashionId = nTopFashionId;
    }

    #endregion 接口

    #region 数值

    /// <summary>
    /// Values line up with the nType codes used by OnUpdateFashionHideClose: Wing 0, Weapon 1,
    /// Cloth 2, Max 3. UpdateCharCheckBox sends them cast to Int32.
    /// </summary>
    public enum EnumFashionIndex
    {
        E_Fashion_Invalid = -1,
        E_Fashion_Wing,
        E_Fashion_Weapon,

        E_Fashion_Cloth,

        E_Fashion_Max,
    }
    
    #endregion 数值

    /// <summary>
    /// 初始化模型和服务器保持一直
    /// </summary>
    private void Init()
    {
        // Brings the screen state in line with the role's stored appearance; it runs once from
        // AwakeImpl.
        m_CurFashionId = 0;

        m_bIsFirstCloth = false;
        m_bIsFirstWing = false;
        m_bIsFirstWeapon = false;

        m_hideFashion = false;
        m_hideWeapon = false;
        m_hideWing = false;
        m_bOperByAuto = false;
        NGUITools.SetActive(hideCloth, true);
        NGUITools.SetActive(hideWing, true);
        NGUITools.SetActive(hideWeapon, true);

        // With no current role, the method stops here, so the finger handler is not attached.
        RoleInfo roleinfo = LobbyClient.Instance.CurrentRole;
        if (null == roleinfo)
        {
            return;
        }
        // Wing and weapon ids are copied into both Cur and Old, so an immediate hide-then-show
        // restores the same item.
        FashionDataInfo wing = roleinfo.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
        if ((null != wing) && (wing.ItemID > 0))
        {
            m_CurWingId = wing.ItemID;
            m_OldWingId = m_CurWingId;
        }

        FashionDataInfo weapon = roleinfo.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        if ((null != weapon) && (weapon.ItemID > 0))
        {
            m_CurWeaponId = weapon.ItemID;
            m_OldWeaponId = m_CurWeaponId;
        }

        // Hide states come from RoleInfo, and each toggle is set to match.
        m_hideFashion = roleinfo.GetDressedFashionShowHide(FashionInfo.EnumFashionIndex.E_Fashion_Cloth);
        m_hideWeapon = roleinfo.GetDressedFashionShowHide(FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        m_hideWing = roleinfo.GetDressedFashionShowHide(FashionInfo.EnumFashionIndex.E_Fashion_Wing);
        if (null != toggleHideCloth)
        {
            if (m_hideFashion)
            {
                toggleHideCloth.value = true;
            }
            else
            {
                toggleHideCloth.value = false;
            }
        }
        if (null != toggleHideWing)
        {
            if (m_hideWing)
            {
                toggleHideWing.value = true;
            }
            else
            {
                toggleHideWing.value = false;
            }
        }
        if (null != toggleHideWeapon)
        {
            if (m_hideWeapon)
            {
                toggleHideWeapon.value = true;
            }
            else
            {
                toggleHideWeapon.value = false;
            }
        }

        //关闭触摸检测
        TouchManager.OnFingerEvent += OnFingerEvent;
        // Finger motion drives model rotation, and the gesture system stays off while this screen
        // is open.
        TouchManager.GestureEnable = false;
    }

    /// <summary>
    /// Destroys the preview instance right away and returns the shared prefab to ResourceSystem.
    /// </summary>
    private void ClearGameObject()
    {
        if (null != m_charGameObj)
        {
            UnityEngine.Object.DestroyImmediate(m_charGameObj);
        }
        if (null != m_charResource)
        {
            ResourceSystem.RecycleObject(m_charResource);
        }
    }

    //注意:先删除再加载，有可能删除武器碰撞盒后加载属性再才能穿上武器
    private void MountComponent(FashionInfo.EnumFashionIndex nType)
    {
        //只对武器和翅膀有效
        if (null == m_charGameObj)
        {
            // Only wing and weapon are mounted as child parts; clothing changes rebuild the model
            // instead.
            return;
        }
        if ((FashionInfo.EnumFashionIndex.E_Fashion_Weapon != nType) &&
            (FashionInfo.EnumFashionIndex.E_Fashion_Wing != nType))
        {
            return;
        }

        // The id comes from the Cur field of the slot.
        Int32 curFashionId = 0;
        if (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == nType)
        {
            curFashionId = m_CurWeaponId;
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Wing == nType)
        {
            curFashionId = m_CurWingId;
        }


        // An id of 0, or a hidden slot, means no fashion part is attached. A wing returns with
        // nothing mounted. A weapon falls back to the role's XSoul weapon.
        if ((0 == curFashionId) || ((curFashionId > 0) && (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == nType) && m_hideWeapon) ||
            ((curFashionId > 0) && (FashionInfo.EnumFashionIndex.E_Fashion_Wing == nType) && m_hideWing))
        {
            // Any type other than weapon returns here; only the weapon has a fallback.
            if(FashionInfo.EnumFashionIndex.E_Fashion_Weapon != nType)
	        {
		       return;
	        }
            //脱武器时，如果有项链武器，则安装战纹武器
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo == null)
            {
                return;
            }
            // Only the first non-null XSoul part is mounted, and the loop stops there.
            XSoulInfo<XSoulPartInfo> xSoulInfo = roleInfo.GetXSoulInfo();    
            foreach (KeyValuePair<XSoulPart, XSoulPartInfo> xSoulpair in xSoulInfo.GetAllXSoulPartData())
            {
                XSoulPartInfo xSoulPartInfo = xSoulpair.Value;
                if (xSoulPartInfo == null) continue;

                string wear_node_and_name = xSoulPartInfo.GetWearNodeAndName();
                string new_equip_prefab = xSoulPartInfo.GetLevelModel();
                MountXSoulWeapon(wear_node_and_name, new_equip_prefab);
                break;
            }
            return;
        }
        // The mount description lives in the item config. A missing config mounts nothing.
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(curFashionId);
        if (null == itemConfig)
        {
            return;
        }
        string wearNodeAndName = itemConfig.m_WearNodeAndName;
        string fashionModel = itemConfig.m_Model;
        // m_WearNodeAndName lists entries "node@name" separated by '|', and m_Model lists prefabs
        // separated by '|', matched by position. For example, "N1@E1|N2@E2" with "p1|p2" puts p1
        // named E1 and p2 named E2.
        string[] nodeAndNamePart = wearNodeAndName.Split('|');
        string[] modelPart = fashionModel.Split('|');
        Int32 nCount = 0;
        // Entries without an '@', or beyond the model list, are skipped, but nCount still
        // advances, so the pairing stays by position.
        for (Int32 i = 0; i < nodeAndNamePart.Length; ++i)
        {
            string data = nodeAndNamePart[i];
            string[] part = data.Split('@');
            if (part.Length >= 2)
            {
                if (modelPart.Length > nCount)
                {
                    // Removes any existing part named part[1] and reuses its old parent. If there
                    // was none, it attaches under the node named part[0].
                    var tmpNode = DestoryComponent(m_charGameObj, part[1]);
                    if (null == tmpNode)
                    {
                        tmpNode = GetChildNodeByName(m_charGameObj, part[0]);
                    }

                    //添加新装备
                    AddNewEquip(tmpNode, part[1], modelPart[nCount]);
                }
            }
            // nCount always equals i here; it only tracks which model goes with the current entry.
            ++nCount;
        }
    }
    /// <summary>
    /// Removes the current wing or weapon part from the preview. For the weapon slot, something is
    /// always put back in its place.
    /// </summary>
    private void UnmountComponent(FashionInfo.EnumFashionIndex nType)
    {
        if(null == m_charGameObj)
        {
            return;
        }

        //目前外观中只有武器和翅膀是部件形式
        if ((FashionInfo.EnumFashionIndex.E_Fashion_Weapon != nType) && (FashionInfo.EnumFashionIndex.E_Fashion_Wing != nType))
        {
            return;
        }

        // XSoul data takes priority: the first valid XSoul weapon replaces the part under the same
        // names. Without XSoul data, UnmountWeapon restores the hero's default weapon.
        if (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == nType)
        {
            //脱武器时，如果有项链武器，则安装战纹武器
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (null == roleInfo)
            {
                return;
            }

            XSoulInfo<XSoulPartInfo> xSoulInfo = roleInfo.GetXSoulInfo();  
            // Guards null and empty data before iterating.
            if (xSoulInfo != null && xSoulInfo.GetAllXSoulPartData() != null && xSoulInfo.GetAllXSoulPartData().Count > 0)
            {
                foreach (KeyValuePair<XSoulPart, XSoulPartInfo> xSoulpair in xSoulInfo.GetAllXSoulPartData())
                {
                    XSoulPartInfo xSoulPartInfo = xSoulpair.Value;
                    if (xSoulPartInfo == null) continue;

                    string wear_node_and_name = xSoulPartInfo.GetWearNodeAndName();
                    string new_equip_prefab = xSoulPartInfo.GetLevelModel();
                    MountXSoulWeapon(wear_node_and_name, new_equip_prefab);
                    break;
                }                
            }
            else
            {
                UnmountWeapon();
            }
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Wing == nType)
        {
            // The wing's parts are found by name from the config of m_CurWingId, so callers must
            // run this before changing that id.
            ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(m_CurWingId);
            if (null == itemConfig)
            {
                return;
            }
            string wearNodeAndName = itemConfig.m_WearNodeAndName;
            string fashionModel = itemConfig.m_Model;
            string[] nodeAndNamePart = wearNodeAndName.Split('|');
            string[] modelPart = fashionModel.Split('|');
            Int32 nCount = 0;
            // Each matched part is destroyed with nothing added in its place; the returned parent
            // is not used.
            for (Int32 i = 0; i < nodeAndNamePart.Length; ++i)
            {
                string data = nodeAndNamePart[i];
                string[] part = data.Split('@');
                if (part.Length >= 2)
                {
                    if (modelPart.Length > nCount)
                    {
                        //先销毁同名部件
                        var tmpNode = DestoryComponent(m_charGameObj, part[1]);
                    }
                }
                ++nCount;
            }
        }
    }

    /// <summary>
    /// Restores the hero's default weapon from PlayerConfig, using the same "node@name" list and
    /// '|' pairing as MountComponent.
    /// </summary>
    private void UnmountWeapon()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (null == roleInfo)
        {
            return;
        }
        int heroId = roleInfo.HeroId;

        // HeroId 0 or below, or a missing config, leaves the weapon node empty.
        if (heroId <= 0)
        {
            return;
        }

        PlayerConfig heroConfig = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (null == heroConfig)
        {
            return;
        }
        //默认武器
        string defWeaponPath = heroConfig.m_DefaultWeaponPoint;
        string weaponName = heroConfig.m_DefaultWeapon;
        // m_DefaultWeaponPoint holds the node/name list and m_DefaultWeapon holds the prefabs,
        // matched by position.
        string[] defWeaponPathPart = defWeaponPath.Split('|');
        string[] weaponPart = weaponName.Split('|');
        Int32 nCount = 0;
        for (Int32 i = 0; i < defWeaponPathPart.Length; ++i)
        {
            string data = defWeaponPathPart[i];
            string[] part = data.Split('@');
            if (part.Length >= 2)
            {
                if (weaponPart.Length > nCount)
                {
                    var tmpNode = DestoryComponent(m_charGameObj, part[1]);
                    if (null == tmpNode)
                    {
                        tmpNode = GetChildNodeByName(m_charGameObj, part[0]);
                    }

                    //添加战纹武器
                    AddNewEquip(tmpNode, part[1], weaponPart[nCount]);
                }
            }
            ++nCount;
        }
    }

    /// <summary>
    /// Finds a part by name under obj, removes it and returns the node it hung under, so a
    /// replacement lands in the same place. It returns null when no such part exists.
    /// </summary>
    private Transform DestoryComponent(GameObject obj, string equip_name)
    {
        Transform tmpNode = GetChildNodeByName(obj, equip_name);
        Transform tmpParent = null;
        if (null != tmpNode)
        {
            tmpParent = tmpNode.parent;
            // The part is detached before recycling, so a pooled object does not stay in the
            // character's hierarchy.
            tmpNode.parent = null;
            // It is handed back to ResourceSystem when possible. If RecycleObject returns false,
            // it is destroyed outright.
            bool tmpCheck = ResourceSystem.RecycleObject(tmpNode.gameObject);
            if (!tmpCheck)
            {
                GameObject.DestroyImmediate(tmpNode.gameObject);
            }
        }
        return tmpParent;
    }

    /// <summary>
    /// Creates a pooled instance of the prefab and attaches it under equip_node with identity local
    /// transform. A null node or a failed creation adds nothing.
    /// </summary>
    private void AddNewEquip(Transform equip_node, string weapon_name, string new_equip_prefab)
    {
        if (null == equip_node)
        {
            return;
        }
        GameObject tmpNewEquip = ResourceSystem.NewObject(new_equip_prefab) as GameObject;
        if (null != tmpNewEquip)
        {
            // The instance is renamed so later DestoryComponent calls can find it by this name.
            tmpNewEquip.name = weapon_name;
            tmpNewEquip.transform.parent = equip_node;
            tmpNewEquip.transform.localPosition = Vector3.zero;
            tmpNewEquip.transform.localRotation = Quaternion.identity;
            tmpNewEquip.transform.localScale = Vector3.one;
            // The node's layer is copied to the instance and, in the loop below, to every
            // descendant.
            tmpNewEquip.layer = equip_node.gameObject.layer;
            Transform[] tmpTransforms = tmpNewEquip.transform.GetComponentsInChildren<Transform>();
            for (Int32 tmpIndex = 0; tmpIndex < tmpTransforms.Length; ++tmpIndex)
            {
                if (null != tmpTransforms[tmpIndex])
                {
		            tmpTransforms[tmpIndex].gameObject.layer = tmpNewEquip.layer;
                }
            }
            NGUITools.SetActive(tmpNewEquip, true);
        }
    }

    /// <summary>
    /// Returns the first transform in depth-first order whose name matches, including gameobj
    /// itself. Null or empty input returns null.
    /// </summary>
    private Transform GetChildNodeByName(GameObject gameobj, string name)
    {
        if (null == gameobj)
        {
            return null;
        }
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        // GetComponentsInChildren without includeInactive skips inactive children, so inactive
        // nodes are never matched.
        Transform[] tmpTransforms = gameobj.transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < tmpTransforms.Length; ++i)
        {
            if (tmpTransforms[i].name == name)
            {
                return tmpTransforms[i];
            }
        }
        return null;
    }
    
    /// <summary>
    /// 点击勾选框时，更新角色外观信息,需要向数据中心请求
    /// </summary>
    private void UpdateCharCheckBox(EnumFashionIndex eType)
    {
        if(m_bOperByAuto)       //若是操作seer.txt后的自动预览选择框，则不需要发送协议
        {
            m_bOperByAuto = false;
            return;
        }
        
        // Flips one slot's hide state, tells the lobby logic through ge_fashion_hide_char, syncs
        // the checkbox, then rebuilds that slot. The flag must flip first because the rebuild
        // methods read it.
        try
        {
            if (eType == EnumFashionIndex.E_Fashion_Cloth)
            {
                // The ternary is a plain negation: false becomes true, true becomes false.
                m_hideFashion = !m_hideFashion ? true : false;
                // The payload is the slot as Int32 (Cloth 2, Wing 0, Weapon 1) and the new hide
                // value.
                LogicForGfxThread.PublishLogicEvent("ge_fashion_hide_char", "lobby", (Int32)eType, m_hideFashion);

                if (null != toggleHideCloth)
                {
                    if (m_hideFashion)
                    {
                        toggleHideCloth.value = true;
                    }
                    else
                    {
                        toggleHideCloth.value = false;
                    }
                }

                // Clothing needs a full body rebuild; wing and weapon only swap parts.
                OnHideOrShowChar();
            }
            else if (EnumFashionIndex.E_Fashion_Wing == eType)
            {
                m_hideWing = !m_hideWing ? true : false;
                LogicForGfxThread.PublishLogicEvent("ge_fashion_hide_char", "lobby", (Int32)eType, m_hideWing);

                if (null != toggleHideWing)
                {
                    if (m_hideWing)
                    {
                        toggleHideWing.value = true;
                    }
                    else
                    {
                        toggleHideWing.value = false;
                    }
                }

                OnHideOrShowWing();
            }
            else if (EnumFashionIndex.E_Fashion_Weapon == eType)
            {
                m_hideWeapon = !m_hideWeapon ? true : false;
                LogicForGfxThread.PublishLogicEvent("ge_fashion_hide_char", "lobby", (Int32)eType, m_hideWeapon);

                if (null != toggleHideWeapon)
                {
                    if (m_hideWeapon)
                    {
                        toggleHideWeapon.value = true;
                    }
                    else
                    {
                        toggleHideWeapon.value = false;
                    }
                }

                OnHideOrShowWeapon();
            }
            else
            {
            }
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Rotates the preview while a finger drags over charTexture. Other events and positions are
    /// ignored, and the last position is not updated for them.
    /// </summary>
    private void OnFingerEvent(FingerEvent args)
    {
        FingerMotionEvent tmpEvent = args as FingerMotionEvent;
        if ((null != tmpEvent) && (UICamera.hoveredObject == charTexture))
        {
            if (FingerMotionPhase.Updated == tmpEvent.Phase)
            {
                // Moving right (larger x) turns with -1, and moving left or not moving turns with
                // +1; only the sign is used, not the distance moved.
                if (tmpEvent.Position.x > m_LastFingerPos.x)
                {
                    OnHeroRotate(-1);
                }
                else
                {
                    OnHeroRotate(1);
                }
            }
            // Stored on every motion phase, including begin, so the first update compares against
            // where the drag started.
            m_LastFingerPos = tmpEvent.Position;
        }
    }

    private void OnHeroRotate(Int32 clockwise)
    {
        if (null != m_charGameObj)
        {
            // The degrees per frame equal radians per second × 180/π × frame time, signed by
            // direction, turning around world up.
            m_charGameObj.transform.Rotate(Vector3.up, m_AngleVel / Mathf.PI * 180 * Time.deltaTime * clockwise, Space.World);
        }
    }

    /// <summary>
    /// Attaches an XSoul weapon. The node list is split on '|' like item configs, but the prefab
    /// list is split on '@'.
    /// </summary>
    private void MountXSoulWeapon(string wear_node_and_name, string new_weapon_prefabs)
    {
        string[] wearNodeAndNamePart = wear_node_and_name.Split('|');
        // The i-th "node@name" entry pairs with the i-th '@'-separated prefab, and unmatched
        // entries are skipped.
        string[] newWeaponPart = new_weapon_prefabs.Split('@');

        Int32 nCount = 0;
        for (Int32 i = 0; i < wearNodeAndNamePart.Length; ++i)
        {
            string data = wearNodeAndNamePart[i];
            string[] part = data.Split('@');
            if (part.Length >= 2)
            {
                if (newWeaponPart.Length > nCount)
                {
                    var tmpNode = DestoryComponent(m_charGameObj, part[1]);
                    if (null == tmpNode)
                    {
                        tmpNode = GetChildNodeByName(m_charGameObj, part[0]);
                    }

                    //添加战纹战纹武器
                    AddNewEquip(tmpNode, part[1], newWeaponPart[nCount]);
                }
            }
            ++nCount;
        }
    }

    /// <summary>
    /// Shows an expiry tip with the item's localized name, then forwards the id to the list for its
    /// slot.
    /// </summary>
    private void HandleFashionOverdue(Int32 fashionId)
    {
        // A missing config skips both the tip and the forward.
        ItemConfig heroConfig = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (null == heroConfig)
        {
            return;
        }
        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_969", Dict.Get(heroConfig.m_ItemName));
        RoleInfo roleinfo = LobbyClient.Instance.CurrentRole;
        if (null == roleinfo)
        {
            return;
        }

        try
        {
            // WearParts 22 goes to the clothing overdue event, 20 to wing and 21 to weapon. Any
            // other value is logged as an error.
            if (heroConfig.m_WearParts == 22)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_update_cloth_overdue", "ui", fashionId);
            }
            else if (heroConfig.m_WearParts == 20)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_update_wing_overdue", "ui", fashionId);
            }
            else if (heroConfig.m_WearParts == 21)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_update_weapon_overdue", "ui", fashionId);
            }
            else
            {
                LogicForGfxThread.LogicErrorLog("Fashion wearpart error. ID:{0}. WearParts:{1}.",fashionId,heroConfig.m_WearParts);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Taking off clothing rebuilds with id 0: the previous id moves to Old and the default model
    /// loads, unless clothing is hidden.
    /// </summary>
    private void HandleTakeoffFashion()
    {
        OnUpdateChar(0);
    }

    /// <summary>
    /// 准备打开时装合成界面
    /// </summary>
    public void OnClickCompound()
    {
        ShowCompoundUI(true);
    }

    /// <summary>
    /// true shows the compound panel and hides the role camera; false does the reverse. Each object
    /// is changed only if it is assigned.
    /// </summary>
    private void ShowCompoundUI(bool value)
    {
        if (goCompound != null)
        {
            NGUITools.SetActive(goCompound, value);
        }

        if (goRoleCamera != null)
        {
            NGUITools.SetActive(goRoleCamera, !value);
        }
    }
}
