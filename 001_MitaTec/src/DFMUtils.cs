/*
 * Collects client helpers behind one shared instance. It publishes screen tips, dialogs and hints
 * as events to the graphics thread and opens or hides windows through UIManager. It reads the
 * current role from LobbyClient to count items and to judge item use, equipment level-up, star
 * enhancement and strengthening against config providers. Most role lookups return zero, null,
 * false or a fail result when no role is current. Some checks chain: CheckItemCanUse counts
 * through CheckItemNumEnough and GetEquimentTotleNum, and CanEnhanceStar branches on IsEquipment.
 * It also formats durations, validates names, sums fashion attribute scores and places a VIP medal
 * icon beside an NGUI nickname label.
 */
using MitaTec;
using System;
using System.Text;
using UnityEngine;



/// <summary>
/// Keeps no per-call state; callers reach the shared object through the static Instance property.
/// </summary>
public class DFMUtils
{
    /// <summary>
    /// Built once by the static field initializer and handed out unchanged by Instance.
    /// </summary>
    private static DFMUtils m_Instance=new DFMUtils();

    public void RestartGame()
    {
        // 重启游戏
        GameLogic.RestartLocgic();
    }

    internal void ShowCommonConnectHint(bool visible)
    {
        // The event carries only the visibility flag, so the same call both shows and hides the
        // hint.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", visible);
    }

    internal void ShowScreenTips(string chn_desc, UIScreenTipPosEnum posEnum)
    {
        // Publishes the caller's text unchanged, with no dictionary lookup, at the given position
        // and a zero offset vector.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip_invoke", "ui", chn_desc, posEnum, new Vector3(0, 0, 0));
    }

    public void ShowSceenTips(string dict_id, params object[] values)
    {
        // The dictionary entry is a format template; string.Format throws a FormatException if it
        // names a placeholder index beyond the supplied values.
        string temp = Dict.Get(dict_id);
        temp = string.Format(temp, values);
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", temp, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    public void ShowScreenTips(string msg)
    {
        // Null or empty text is dropped before any event is raised, so no blank tip appears.
        if (string.IsNullOrEmpty(msg))
            return;
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", msg, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    public void ShowDelayScreenTips(string dict_id, params object[] values)
    {
        string temp = Dict.Get(dict_id);
        temp = string.Format(temp, values);
        // Same lookup and formatting as ShowSceenTips, but raised under the invoke event name and
        // always centered.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip_invoke", "ui", temp, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    public void ShowDialog(UIDialogType dialogType, MyAction<int> func, string dict_id, params object[] values)
    {
        string temp = Dict.Get(dict_id);
        temp = string.Format(temp, values);
        // Turns the two-character sequence backslash-n from the dictionary text into a real line
        // break, so stored strings can hold multi-line messages.
        temp = temp.Replace(@"\n", "\n");
        string oneText = null;
        string twoText = null;
        string threeText = null;

        // Only the one-confirm and two-button types get button captions; any other type publishes
        // all three captions as null. The one-button type fills the first slot, while the
        // two-button type fills the second and third slots.
        if (dialogType == UIDialogType.Type_OneConfirmButton)
        {
            oneText = Dict.Get("StrDictionary_String_5");
        }
        else
            if (dialogType == UIDialogType.Type_TweButton)
            {
                twoText = Dict.Get("StrDictionary_String_5");
                threeText = Dict.Get("StrDictionary_String_10");
            }
        // The callback travels with the event, and the dialog view is left to invoke it with an
        // int.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", temp, oneText, twoText, threeText, func, false);
    }

    public void ShowReplaceableDialog(int replace_id, UIDialogType dialogType, MyAction<int> func, string dict_id, params object[] values)
    {
        // Builds its text and captions the same way as ShowDialog; only the event name and the
        // leading replace_id differ.
        string temp = Dict.Get(dict_id);
        temp = string.Format(temp, values);
        temp = temp.Replace(@"\n", "\n");
        string oneText = null;
        string twoText = null;
        string threeText = null;

        if (dialogType == UIDialogType.Type_OneConfirmButton)
        {
            oneText = Dict.Get("StrDictionary_String_5");
        }
        else
            if (dialogType == UIDialogType.Type_TweButton)
            {
                twoText = Dict.Get("StrDictionary_String_5");
                threeText = Dict.Get("StrDictionary_String_10");
            }
        // replace_id is published ahead of the text, so the receiver gets it as the first argument
        // after the group name.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("show_replaceable_dialog", "ui", replace_id, temp, oneText, twoText, threeText, func, false);
    }

    #region 道具(package_index != Constants.PACKAGE_EQUIP)

    /// <summary>
    /// 拥有某个ID物品的数量
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public int  GetOwnItemNum(int itemId)
    {
        // Sums every stack with a matching id; for example, stacks of 5 and 3 of item 1001 return
        // 8.
        int itemnum = 0;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if(role == null)
        {
            return 0;
        }
        // Null slots in Items are skipped rather than treated as a mismatch.
        for (int i = 0; i < role.Items.Count; i++)
        {
            if (role.Items[i] != null && role.Items[i].ItemId == itemId)
            {
                itemnum += role.Items[i].ItemNum;
            }
        }
        return itemnum;
    }

    /// <summary>
    /// 获取道具数据信息
    /// </summary>
    /// <returns>道具数据对象</returns>
    public ItemDataInfo GetItemDataInfo(int itemId)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        {
            return null;
        }
        // Returns only the first stack with this id, so when an item is split across several
        // stacks its ItemNum covers just that one stack.
        for (int i = 0; i < role.Items.Count; i++)
        {
                if (role.Items[i] != null && role.Items[i].ItemId == itemId)
                {
                    return role.Items[i];
                }
        }
        return null;
    }

    /// <summary>
    /// 通过道具的GUID获取道具数据信息
    /// </summary>
    /// <returns>道具数据对象</returns>
    public ItemDataInfo GetItemDataInfo(ulong guid)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        {
            return null;
        }
        // Matches by the per-instance GUID instead of the config id, which picks out one specific
        // stack or piece.
        for (int i = 0; i < role.Items.Count; i++)
        {
            if (role.Items[i] != null && role.Items[i].ItemGuid == guid)
            {
                return role.Items[i];
            }
        }
        return null;
    }
    #endregion


    public GeneralOperationResult CheckItemCanUse(int id)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if(roleInfo == null)
        {
            return GeneralOperationResult.LogicResult_Fail;

        }
        // With no config for the id, every check is skipped and the method falls through to
        // Success.
        ItemConfig itemconfig = ItemConfigProvider.Instance.GetItemConfig(id);
        if (itemconfig != null)
        {
            if (itemconfig.m_CanUse != 1)
            {
                return GeneralOperationResult.LogicResult_Fail;
            }

            if (roleInfo.Level < itemconfig.m_WearLevel)
            {
                return GeneralOperationResult.LogicResult_ItemLevelNotEnough;
            }

            // m_UseNeedItem is read as flat id/count pairs; for example, {101, 3, 205, 1} needs 3
            // of item 101 and 1 of item 205. A trailing odd entry is never read, because i starts
            // at 1 and steps by 2.
            if (itemconfig.m_UseNeedItem != null && itemconfig.m_UseNeedItem.Length > 0)
            {
                for (int i = 1; i < itemconfig.m_UseNeedItem.Length; i += 2)
                {
                    if (!CheckItemNumEnough(itemconfig.m_UseNeedItem[i - 1], itemconfig.m_UseNeedItem[i]))
                    {
                        return GeneralOperationResult.LogicResult_NeedItemNotEnough;

                    }
                }
            }
        }
        return GeneralOperationResult.LogicResult_Success;
    }

    public bool CheckItemNumEnough(int id, int num)
    {
        // Counts through GetEquimentTotleNum, which sums every stack in Items with the id.
        int total_num = GetEquimentTotleNum(id);

        return total_num >= num;
    }
    /// <summary>
    /// 获取装备的总数量
    /// </summary>
    public int GetEquimentTotleNum(int equipId)
    {
        int number = 0;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        {
            return 0;
        }
        // Same summation as GetOwnItemNum: scans role.Items, not role.Equips.
        for (int i = 0; i < role.Items.Count; i++)
        {
                if (role.Items[i] != null && role.Items[i].ItemId == equipId)
                {
                    number += role.Items[i].ItemNum;
                }
        }
        return number;
    }
    /// <summary>
    /// 获取装备数据信息
    /// </summary>
    /// <returns>道具数据对象</returns>
    public ItemDataInfo GetEquipDataInfo(int itemId)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        {
            return null;
        }
        // Searches role.Equips instead of role.Items, so an item held only in Items is not found
        // here.
        for (int i = 0; i < role.Equips.Length; i++)
        {
            if (role.Equips[i] != null && role.Equips[i].ItemId == itemId)
            {
                return role.Equips[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 判断装备是否满足升级条件
    /// </summary>
    public bool CanEquipmentLevelUp(int equipLevel, int wearParts, int roleLevel, int ownMoney)
    {
        // An equipment level equal to or above the role level blocks the upgrade before any config
        // is read.
        if (equipLevel >= roleLevel)
        {
            return false;
        }
        ItemLevelupConfig config = ItemLevelupConfigProvider.Instance.GetItemLevelupConfig(equipLevel);
        if (config != null)
        {
            // The cost list is indexed by wear part; for example, with m_PartsList = [100, 200,
            // 300] and wearParts 1, ownMoney must be at least 200. An index past the end yields
            // int.MaxValue, which no amount of money can meet.
            int needMoney = config.m_PartsList.Count <= wearParts ? int.MaxValue : config.m_PartsList[wearParts];
            return ownMoney >= needMoney;
        }
        return false;
    }

    /// <summary>
    /// 判断装备是否满足强化条件
    /// </summary>
    public bool CanEnhanceStar(int equipId)
    {
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(equipId);
        ItemDataInfo equipData = DFMUtils.Instance.GetEquipDataInfo(equipId);
        if (itemConfig != null && equipData != null)
        {
            // At or above the configured maximum star level, no further star is possible.
            if (itemConfig.m_StarLevelMax <= equipData.EnhanceStarLevel)
            {
                return false;
            }
            // Looks up the cost row for the next star (current + 1), keyed by wear part and
            // upgrade-star group together.
            EquipmentUpgradeStarConfig config = EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(equipData.EnhanceStarLevel + 1, itemConfig.m_WearParts, itemConfig.m_UpgradeStar);
            if (config == null)
            {
                return false;
            }
            for (int i = 0; i < config.m_CostItemIDArr.Length; i++)
            {
                int costitemid = config.m_CostItemIDArr[i];
                int ownNum = 0;
                // Cost ids of zero or below mark empty slots and are skipped.
                if (costitemid > 0)
                {
                    // Equipment costs are summed across all stacks, while other items use only the
                    // first matching stack's ItemNum.
                    if (DFMUtils.Instance.IsEquipment(costitemid))
                    {
                        ownNum = DFMUtils.Instance.GetEquimentTotleNum(costitemid);
                    }
                    else
                    {
                        ItemDataInfo item = DFMUtils.Instance.GetItemDataInfo(costitemid);
                        ownNum = item == null ? 0 : item.ItemNum;
                    }
                    // A cost id with no matching count entry gets int.MaxValue, so the check fails
                    // instead of reading past the array.
                    int costitemnum = config.m_CostItemNumArr.Length <= i ? int.MaxValue : config.m_CostItemNumArr[i];
                    if (costitemnum > ownNum)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        return false;
    }

    //只判断消耗是否足够
    public bool CanStrengthenEquipment(int equipmentId,int limitLevel = -1)
    {
        ItemDataInfo equipment = GetEquipDataInfo(equipmentId);
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(equipmentId);
        if (equipment != null && itemConfig != null)
        {
            // The default -1 disables the cap; any other value fails once StrengthLevel has
            // reached it.
            if (limitLevel != -1 && equipment.StrengthLevel >= limitLevel)
            {
                return false;//专给引导任务用的，  引导任务已强化大于限制等级， 则不出tip
            }

            // The enhance row is chosen by the current strength level and the wear part of the
            // item's config.
            EquipmentGridEnhanceConfig cfg = EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(equipment.StrengthLevel, itemConfig.m_WearParts);

            if (cfg != null && cfg.m_CostItemID != null && cfg.m_CostItemNum != null)
            {
                if (cfg.m_NextLevel <= 0)//如果下一级没有了， 不能升级
                {
                    return false;
                }

                // These sentinels make the result false when the cost id array is empty
                // (int.MinValue owned). They make it false as well when the count array is empty
                // (int.MaxValue needed), unless the owned count is itself int.MaxValue.
                int needItemNum = int.MaxValue;
                int hasItemNum = int.MinValue;

                if (cfg.m_CostItemID.Length > 0)
                {
                    // Only the first cost item and its first count are compared; later entries in
                    // either array are not checked.
                    hasItemNum = DFMUtils.Instance.GetOwnItemNum(cfg.m_CostItemID[0]);
                }

                if (cfg.m_CostItemNum.Length > 0)
                {
                    needItemNum = cfg.m_CostItemNum[0];
                }
                return hasItemNum >= needItemNum;
            }
        }
        return false;
    }




    public bool IsEquipment(int itemId)
    {

        ItemConfig itemconfig = ItemConfigProvider.Instance.GetItemConfig(itemId);

        // A negative wear part, or a missing config, means the id is not treated as equipment.
        return itemconfig!=null && itemconfig.m_WearParts >= 0;
    }

    /// <summary>
    /// 获得身上指定部位的装备数据信息
    /// </summary>
    /// <returns>道具数据对象</returns>
    public ItemDataInfo GetItemDataInfoFormEquips(int pos)
    {
        ItemDataInfo itemInfo = null;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            ItemDataInfo[] allEquip = role.Equips;
            // Returns the first non-null entry in role.Equips whose config wear part equals pos,
            // or null if none matches or no role is current.
            for (int i = 0; i < allEquip.Length; i++)
            {
                if (allEquip[i] == null)
                {
                    continue;
                }
                if (allEquip[i].ItemConfig != null && allEquip[i].ItemConfig.m_WearParts == pos)
                {
                    itemInfo = allEquip[i];
                    break;
                }
            }
        }

        return itemInfo;
    }

    /// <summary>
    /// 道具Tip显示
    /// </summary>
    /// <param name="itemid">道具ID</param>
    /// <param name="pos">所在的格子索引</param>
    /// <param name="itemlevel">身上装备等级</param>
    /// <param name="isUpgrade">是否为升级类型</param>
    /// <param name="hideEquipBtn">隐藏装备穿戴按钮</param>
    /// <param name="hideItemBtn">隐藏道具使用按钮</param>
    public void ShowItemTip(int itemid, int pos, int itemlevel, bool isUpgrade = false, bool hideEquipBtn = true, bool hideItemBtn = false)
    {
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemid);
        if (itemConfig != null)
        {
            // Wearable items open the EquipProperty window, and all others open ItemProperty. Each
            // window is shown before its GameObject is fetched, so the lookup can find it.
            if (itemConfig.m_CanWear)
            {
                UIManager.Instance.ShowWindowByName("EquipProperty");
                GameObject tipObj = UIManager.Instance.GetWindowGoByName("EquipProperty");
                if (tipObj != null)
                {
                    ItemProperty1 itemprope1 = tipObj.GetComponent<ItemProperty1>();
                    // Passes no item data object and a null first argument, so the tip is driven
                    // by itemid, pos and itemlevel alone.
                    itemprope1.SetItemProperty(null, itemid, pos, itemlevel, false, false, hideEquipBtn, false);
                }
            }
            else
            {
                UIManager.Instance.ShowWindowByName("ItemProperty");
                GameObject tipObj = UIManager.Instance.GetWindowGoByName("ItemProperty");
                if (tipObj != null)
                {
                    ItemProperty itemprope = tipObj.GetComponent<ItemProperty>();
                    // The item view is always given a count of 1 here, whatever the player owns.
                    itemprope.ShowItemProperty(itemid, 1, hideItemBtn, false, null);
                }
            }
        }
    }

    /// <summary>
    /// 将一个根节点下所有子节点设置为同一层级,用于换层级读取图片
    /// </summary>
    /// <param name="tf">目标控件</param>
    /// <param name="layer">目标层级</param>
    public void ChangeGoLayer(Transform tf, int layer)
    {
        // Sets the layer before recursing, giving a depth-first walk that reaches every
        // descendant; a leaf simply skips the loop.
        tf.gameObject.layer = layer;
        if (tf.childCount > 0)
        {
            for (int i = 0; i < tf.childCount; i++)
            {
                ChangeGoLayer(tf.GetChild(i), layer);
            }
        }
    }

    /// <summary>
    /// 显示道具信息
    /// </summary>
    /// <param name="itemId"></param>
    internal void ShowItemSourceTips(int itemId)
    {
        // The window is shown first and then told the item id through the event, so it has to be
        // open to receive it.
        UIManager.Instance.ShowWindowByName("ItemSourceTips");
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_item_come_from", "ui", itemId);

    }

    #region 任务系统相关
    public static DFMUtils Instance
    {
        get
        {
            return m_Instance;
        }
    }

    public void BeginToTargetScene(int sceneId)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;

        if (role != null)
        {
            //判断副本等级不符合
            SceneConfig sceneconfig = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
            // Without a scene config nothing happens at all, not even a tip.
            if (sceneconfig == null)
            {
                return;
            }
            int nMainCityId = sceneconfig.GetRelatedMainCity();
            MainCityConfig mainCityConfig = MainCityConfigProvider.Instance.GetMainCityConfig(nMainCityId);
            // Level gate: the text is the dictionary message followed directly by the related main
            // city's translated name. No navigation happens in this case.
            if (mainCityConfig != null && role.Level < mainCityConfig.m_Level)
            {
                string szRet = Dict.Get("StrDictionary_String_1003");
                szRet += Dict.Get(mainCityConfig.m_Name);
                MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", szRet, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
                return;
            }

            // These windows are closed before moving so the player is returned to the city view.
            UIManager.Instance.HideWindowByName("ItemSourceTips");
            UIManager.Instance.HideWindowByName("ArtifactPanel");
            UIManager.Instance.HideWindowByName("Bag");
            UIManager.Instance.HideWindowByName("Partner");
            UIManager.Instance.HideWindowByName("Store");
            UIManager.Instance.HideWindowByName("EquipmentDevelop");
            UIManager.Instance.HideWindowByName("GamePokey");

            // The target scene is cached in UIDataCache before the move starts, for later code to
            // read.
            UIDataCache.Instance.taskSceneId = sceneId;
            if (sceneconfig != null)
            {
                // If the role's current city is related to the target scene, it moves with target
                // 0 inside this city. Otherwise it sends target 3 along with the related main city
                // id.
                if (sceneconfig.IsRelatedMainCity(role.CitySceneId))
                {
                    //在主城中，靠近传送门
                    StartCityPlayerMove(0);
                }
                else
                {
                    StartCityPlayerMove(3, sceneconfig.GetRelatedMainCity());
                }
            }
        }
        else
        {
            SendScreeTipCenter("StrDictionary_String_41");
        }
    }

    private bool CheckLock(int sceneId)
    {
        // Defaults to locked, so a missing scene config or missing role reports the scene as
        // locked.
        bool isLock = true;
        SceneConfig sceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
        if (sceneConfig == null)
        {
            return isLock;
        }
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        {
            return isLock;
        }
        // Unlocked when the prerequisite scene id appears in role.SceneInfo, or when the
        // prerequisite is 0.
        if (role.SceneInfo.ContainsKey(sceneConfig.m_PreSceneId) || sceneConfig.m_PreSceneId == 0)
        {
            isLock = false;
        }
        return isLock;
    }

    /// <summary>
    /// UI中间屏幕提示
    /// </summary>
    /// <param name="id"></param>
    public void SendScreeTipCenter(string id)
    {
        // Plain version: looks up the text and shows it centered without formatting.
        string temp = Dict.Get(id);
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", temp, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    /// <summary>
    /// UI中间屏幕提示
    /// </summary>
    /// <param name="id"></param>
    public void SendScreeTipCenter(string id, string name)
    {
        string temp = Dict.Get(id);
        // The single name fills placeholder {0}, and the result goes out under the invoke event
        // name rather than the plain tip event.
        temp = string.Format(temp, name);
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip_invoke", "ui", temp, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    internal void OpenTrial()
    {
        UIManager.Instance.ShowWindowByName("Trial");
    }

    internal void OpenPvp()
    {
        UIManager.Instance.ShowWindowByName("PvPEntrance");
    }

    /// <summary>
    /// 检查系统是否开放
    /// </summary>
    internal bool CheckMaskUi(UIMaskType mask)
    {
        // Invalid always reports closed, before the bit test.
        if (mask == UIMaskType.Invalid)
        {
            return false;
        }
        // Each mask value selects one bit of ShopMask; for example, a mask whose int value is 3
        // tests bit 1 << 3 = 8.
        return (GlobalVariables.Instance.ShopMask & (1 << (int)mask)) > 0;
    }

    /// <summary>
    /// 在主城内移动，引导界面点击出现箭头指示目标
    /// </summary>
    internal void StartCityPlayerMove(int targetId, int relativeMainCity = -1)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // With a related city, both ids are sent and TargetUI becomes 0. Without one, only the
        // target is sent and TargetUI becomes -1.
        if (relativeMainCity != -1)
        {
            LogicForGfxThread.SendStoryMessage("cityplayermove", targetId, relativeMainCity);
            role.TargetUI = 0;
        }
        else
        {
            LogicForGfxThread.SendStoryMessage("cityplayermove", targetId);
            role.TargetUI = -1;
        }
        // Turns on the way-finding indicator once the move message has been sent.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_way_finding", "ui", true);
    }
    #endregion


    /// <summary>
    /// 获得道具提示面板
    /// </summary>
    /// <param name="itemId">道具id</param>
    /// <param name="itemNum">道具数量</param>
    internal void ShowGetOneItem(int itemId, int itemNum, string appendName = "")
    {
        // An unknown item id shows nothing, so the window is never opened for it.
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
        if (config == null)
        {
            return;
        }
        UIManager.Instance.ShowWindowByName("GetOneItem");
        GameObject gameObject = UIManager.Instance.GetWindowGoByName("GetOneItem");
        if (gameObject != null)
        {
            GetOneItem getOneItem = gameObject.GetComponent<GetOneItem>();
            if (getOneItem != null)
            {
                // appendName defaults to empty and is passed through to the window as is.
                getOneItem.InitData(itemId, itemNum, appendName);
            }
        }
    }


    /// <summary>
    /// 返回商品图片
    /// </summary>
    internal Texture GetTextureByItemId(int id)
    {
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(id);
        if (itemConfig != null)
        {
            // The texture is loaded by the config's m_ItemTrueName; if that resource is not a
            // Texture, the as-cast gives null.
            return ResourceSystem.GetSharedResource(itemConfig.m_ItemTrueName) as Texture;
        }
        return null;
    }

    internal string ParseSecondToMinuteStr(int seconds)
    {
        string result = string.Empty;
        // Minutes are not capped at 59; for example, 125 gives "02:05" and 3725 gives "62:05".
        int min = seconds / 60;
        result = (min >= 10 ? string.Empty : "0") + min;
        int second = seconds % 60;
        result += ":" + (second >= 10 ? string.Empty : "0") + second;
        return result;
    }

    internal string ParseSecondToHourStr(long durationSeconds)
    {
        // Splits into hours, minutes and seconds; for example, 3725 gives 1 h, 2 min and 5 s,
        // shown as "01:02:05". Hours above 99 print in full.
        long hour = durationSeconds / 3600;
        long thisTime = durationSeconds % 3600;

        long minute = thisTime / 60;
        long second = thisTime % 60;

        StringBuilder sb = new StringBuilder();
        sb.Append(AddZeroPrefix(hour));
        sb.Append(":");
        sb.Append(AddZeroPrefix(minute));
        sb.Append(":");
        sb.Append(AddZeroPrefix(second));

        return sb.ToString();
    }

    private string AddZeroPrefix(long number)
    {
        // Pads single digits to two characters; 7 becomes "07", while 12 is returned as "12".
        if (number < 10)
        {
            return "0" + number;
        }
        return string.Empty + number;
    }

    internal bool IsValidateUserName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        // Every character has to pass the per-character check; for example, "ab_1" passes, while
        // "a b" fails on the space. Null or empty names are rejected first.
        char[] letters = name.ToCharArray();
        foreach (var item in letters)
        {
            if (!IsValidateUserName(item))
            {
                return false;
            }
        }
        return true;
    }

    private bool IsValidateUserName(char ch)
    {

        //中文
        if (ch >= 0x4e00 && ch <= 0x9fa5)
        { return true; }

        //大写字母
        if (ch >= 'A' && ch <= 'Z')
        { return true; }

        //小写字母
        if (ch >= 'a' && ch <= 'z')
        { return true; }

        //数字
        if (ch >= '0' && ch <= '9')
        { return true; }

        if (ch == '.')
        { return true; }

        if (ch == '_')
        { return true; }

        return false;
    }

    internal int GetFashionFightScore(int fashionId)
    {
        int fightScore = 0;
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (itemConfig == null)
        {
            return 0;
        }
        // Each attribute that is greater than zero is scored alone through
        // AttributeScoreConfigProvider, and the scores are summed. Each score is cast to int
        // before it is added, so fractional parts are dropped per attribute.
        if (itemConfig.m_AttrData.GetAddHpMax(0, 0, 1) > 0)
        {
            // The attribute value is also truncated to int before it is scored.
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.HpMax, (int)itemConfig.m_AttrData.GetAddHpMax(0, 0, 1));
        }
        if (itemConfig.m_AttrData.GetAddAd(0, 0, 1) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.Ad, (int)itemConfig.m_AttrData.GetAddAd(0, 0, 1));
        }
        if (itemConfig.m_AttrData.GetAddADp(0, 0, 1) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.Ap, (int)itemConfig.m_AttrData.GetAddADp(0, 0, 1));
        }
        if (itemConfig.m_AttrData.GetAddMDp(0, 0, 1) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.Mp, (int)itemConfig.m_AttrData.GetAddMDp(0, 0, 1));
        }
        if (itemConfig.m_AttrData.GetAddADefenceStrike(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.DefenceStrike, itemConfig.m_AttrData.GetAddADefenceStrike(0, 0));
        }
        if (itemConfig.m_AttrData.GetAddMDefenceStrike(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.MDefenceStrike, itemConfig.m_AttrData.GetAddMDefenceStrike(0, 0));
        }
        if (itemConfig.m_AttrData.GetAddADefenceReduce(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.DefenceReduce, itemConfig.m_AttrData.GetAddADefenceReduce(0, 0));
        }
        if (itemConfig.m_AttrData.GetAddMDefenceReduce(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.MDefenceReduce, itemConfig.m_AttrData.GetAddMDefenceReduce(0, 0));
        }
        if (itemConfig.m_AttrData.GetAddBlockStrike(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.BlockStrike, itemConfig.m_AttrData.GetAddBlockStrike(0, 0));
        }
        if (itemConfig.m_AttrData.GetAddPvpDamage(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.PvpDamage, itemConfig.m_AttrData.GetAddPvpDamage(0, 0));
        }
        if (itemConfig.m_AttrData.GetAddPvpHp(0, 0) > 0)
        {
            fightScore += (int)AttributeScoreConfigProvider.Instance.GetAloneAttributeScore(AttributeScoreName.PvpHp, itemConfig.m_AttrData.GetAddPvpHp(0, 0));
        }
        return fightScore;

    }

    internal string GetChangeLineTex(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        string strToStr = null;
        // The bracketed form is checked first and wins. In "a[\n]b\nc", only "[\n]" becomes a line
        // break, and the plain backslash-n stays as literal text.
        if (text.Contains(@"[\n]"))
        {
            strToStr = @"[\n]";
        }
        else
            if (text.Contains(@"\n"))
            {
                strToStr = @"\n";
            }
        if (string.IsNullOrEmpty(strToStr))
        {
            return text;
        }

        return text.Replace(strToStr, "\n");
    }

    internal void SetVipMedalBeforeNickname(UILabel lblNickname, int medalId)
    {
        // The font size is read before the null check and doubles as the horizontal shift for the
        // label and the base size of the icon.
        int mfontSize = null == lblNickname ? 0 : lblNickname.fontSize;
        // The two-digit format pads the id; medal 7 becomes sprite "v07".
        string spriteName = "v{0:d2}";

        #region  check

        if (null == lblNickname)
        { return; }
        // An earlier icon shows up as a child of the label under the instantiated prefab's clone
        // name.
        Transform oldIcon = lblNickname.transform.Find("MedalIcon(Clone)");
        VipMedalConfig config = VipMedalConfigProvider.Instance.GetVipMedalConfig(medalId);
        // An unknown medal removes any existing icon and shifts the label left by the font size.
        // This undoes the shift made when the icon was added.
        if (config == null)
        {
            if (null != oldIcon)
            {
                NGUITools.Destroy(oldIcon.gameObject);
                lblNickname.transform.localPosition-=new Vector3(mfontSize,0,0);
            }
            return;
        }
        #endregion

        #region set icons
        UISprite curSprite;
        // When an icon already exists, only its sprite name changes; neither position nor size is
        // recomputed.
        if (null!=oldIcon)
        {
            curSprite = oldIcon.GetComponent<UISprite>();
            NGUIUtils.SetSpriteName(curSprite, string.Format(spriteName, medalId));
            return;
        }
        #endregion

        #region New icon
        string resName = "UI/GamePokey/MedalIcon";
        GameObject medal = ResourceSystem.GetSharedResource(resName) as GameObject;
        if (null == medal) { return; }

        // The printed width of the nickname decides how far left of the label's origin the icon
        // sits.
        Vector2 nameRealSize = NGUIText.CalculatePrintedSize(lblNickname.text);

        UIWidget nameWidget = lblNickname.GetComponent<UIWidget>();
        Vector3 iconWorldPosition = Vector3.zero;
        Vector3 temp = Vector3.zero;
        // The icon's world point depends on the pivot. Left uses the label's own position. Center
        // goes half the printed width to the left. Right goes the full printed width to the left.
        switch (nameWidget.pivot)
        {
            case UIWidget.Pivot.Left:
                iconWorldPosition = lblNickname.transform.position;
                medal = NGUITools.AddChild(lblNickname.gameObject, medal);
                // The label moves right after the icon is parented to it. Setting the icon's world
                // position afterwards keeps it at the computed point instead of moving it along
                // with the label.
                lblNickname.transform.localPosition += new Vector3(mfontSize, 0, 0);
                if (null != medal)
                {
                    medal.transform.position = iconWorldPosition;
                }
                break;
            case UIWidget.Pivot.Center:
                temp = new Vector3(-nameRealSize.x / 2, 0, 0);
                iconWorldPosition = lblNickname.transform.TransformPoint(temp);
                medal = NGUITools.AddChild(lblNickname.gameObject, medal);
                lblNickname.transform.localPosition += new Vector3(mfontSize, 0, 0);
                if (null != medal)
                {
                    medal.transform.position = iconWorldPosition;
                }
                break;
            case UIWidget.Pivot.Right:
                // When ShrinkContent is on and the text is wider than the label, the label's local
                // width is used, because the shrunk text fills only that width.
                float ofX = -nameRealSize.x;
                if (UILabel.Overflow.ShrinkContent == lblNickname.overflowMethod)
                {
                    if (lblNickname.localSize.x < nameRealSize.x)
                    {
                        ofX = -lblNickname.localSize.x;
                    }
                }
                temp = new Vector3(ofX, 0, 0);
                iconWorldPosition = lblNickname.transform.TransformPoint(temp);
                medal = NGUITools.AddChild(lblNickname.gameObject, medal);
                lblNickname.transform.localPosition += new Vector3(mfontSize, 0, 0);

                if (null != medal)
                {
                    medal.transform.position = iconWorldPosition;
                }
                break;
            default:
                break;
        }

        curSprite = medal.GetComponent<UISprite>();
        if (null != curSprite)
        {
            // The icon is sized at 1.8 times the font size and drawn one depth above the label;
            // for example, a 20-point font gives a 36x36 sprite.
            curSprite.width = (int)(mfontSize * 1.8);
            curSprite.height = (int)(mfontSize * 1.8);
            curSprite.depth = lblNickname.depth + 1;
        }
        NGUIUtils.SetSpriteName(curSprite, string.Format(spriteName, config.GetId()));
        #endregion
    }


    internal void CheckGamePokeyNewTip()
    {
        // Forwards the check only when the GamePokey window object and its manager component both
        // exist; otherwise it does nothing.
        GameObject gamePokey = UIManager.Instance.GetWindowGoByName("GamePokey");
        if (null != gamePokey)
        {
            GamePokeyManager man = gamePokey.GetComponent<GamePokeyManager>();
            if (null != man)
            {
                man.CheckGamePokeyNewTip();
            }
        }
    }




    public void SetItem(UITexture tex, int itemId)
    {
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
        if (itemConfig == null)
        {
            return;
        }
        // Both the texture and the target have to be non-null before the texture is assigned;
        // otherwise the UITexture is left unchanged.
        Texture itemTex = ResourceSystem.GetSharedResource(itemConfig.m_ItemTrueName) as Texture;
        if (null != itemTex && null != tex)
        {
            tex.mainTexture = itemTex;
        }
    }

    internal bool IsGunner()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role!=null)
        {
            // True only for HeroId 4, 5 or 6; with no current role the result is false.
            return role.HeroId == 4 || role.HeroId == 5 || role.HeroId == 6;
        }
        return false;
    }

    internal bool IsMaster()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            // True only for HeroId 3.
            return role.HeroId == 3;
        }
        return false;
    }

    /// <summary>
    /// 系统消息，星期几，转换成字符串
    /// </summary>
    internal static string GetDayOfWeek(int dayOfWeek)
    {
        // Builds the key "Week_" plus the number, so 1 looks up "Week_1".
        return Dict.Get(string.Format("Week_{0}", dayOfWeek));
    }

    /// <summary>
    /// 判断道具是否有时间限制
    /// </summary>
    internal bool IsTimeLinmt(ItemDataInfo itemDataInfo)
    {
        if (itemDataInfo == null || itemDataInfo.ItemConfig==null)
       {
            return false;
      }
        
        // A positive m_Timeout counts as time-limited; zero or negative values, and a missing item
        // or config, return false.
        return itemDataInfo.ItemConfig.m_Timeout > 0;
    }
}
