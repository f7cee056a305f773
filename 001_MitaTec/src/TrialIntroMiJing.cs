/*
 * Drives a panel for picking one of three secret-area difficulty tiers, showing that tier's
 * rewards and counters, and sending enter or sweep requests to the lobby logic. On start it
 * subscribes to an unsubscribe event and to the secret-area result event, then publishes an
 * initial request for tier 0. On enable it grays out the tiers above the unlocked one and selects
 * tier 0. Tier clicks pass through ButtonClick, ClickExpression and SetChooseDiff, which store the
 * tier in Click and redraw the panel. EnterInScene, SweeptScene and the ItemClick handlers read
 * Click, and EnterInSceneResult turns the replies into tips or, after a successful sweep, a merged
 * award window.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;


/// <summary>
/// Fills the UIBase hooks StartImpl, UpdateImpl, OnEnableImpl and OnDestroyImpl; EnterInScene,
/// SweeptScene, HideWindow and ItemClick0 to ItemClick2 are public and are not called anywhere in
/// this class.
/// </summary>
public class TrialIntroMiJing : UIBase
{
    // 当前选择的精英难度
    private int Click = 0;

    /// <summary>
    /// Shows cleared segments over HardNum for the chosen tier; HardNum is indexed by tier, so it
    /// needs an entry for each of tiers 0 to 2.
    /// </summary>
    public UILabel segment = null;
    /// <summary>
    /// Shows attempts left over the tier's attempt limit; SetChooseDiff fills it.
    /// </summary>
    public UILabel fightnum = null;
    // 每个难度的难度层数
    public int[] HardNum = new int[3];

    /// <summary>
    /// 初始化界面名称
    /// </summary>
    protected override void StartImpl()
    {
        try {
            // Clearing the list first drops any handles left from an earlier start before the new
            // ones are added.
            if (null != m_EventList) {
                m_EventList.Clear();
            }
            object obj = null;

            // Subscribe returns a handle object or null; only non-null handles are kept for
            // UnSubscribe, which OnDestroyImpl calls.
            obj = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe",
            "ui", new MyAction(UnSubscribe));
            if (null != obj) m_EventList.Add(obj);

            // Replies to both enter and sweep requests arrive here as (result code, sweep flag,
            // tier) and go to EnterInSceneResult.
            obj = LogicForGfxThread.EventForGfx.Subscribe<int, bool, int>("ge_secretarea_result",
            "store", new MyAction<int, bool, int>(EnterInSceneResult));
            // The subscriptions come before the request that follows, so the result handler is
            // already registered when the lobby answers; that request sends tier 0 with sweep
            // false and its third flag true, while the enter and sweep requests send that flag
            // false.
            if (null != obj) m_EventList.Add(obj);

            // 发送请求精英signid数据的请求
            LogicForGfxThread.PublishLogicEvent("ge_secretarea_scene",
            "lobby", new object[] { 0, false, true});
        }
        catch (Exception ex) {
            // Exceptions are logged and swallowed, so a failed setup leaves the panel partly
            // initialised instead of throwing into the UI framework.
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    

    /// <summary>
    /// 每帧更新界面逻辑
    /// </summary>
    protected override void UpdateImpl()
    {
        // Nothing runs per frame; the try block only keeps the same logging pattern as the other
        // hooks.
        try {

        }
        catch (Exception ex) {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }


    /// <summary>
    /// 界面Enable的时候调用 
    /// </summary>
    protected override void OnEnableImpl()
    {
        try {
            // With no current role, nothing on the panel is refreshed.
            RoleInfo current = LobbyClient.Instance.CurrentRole;
            if (null != current) {
                // 可用的难度
                int diff = (int)current.SecretAreaTrialInfo.SecretAreaFought + 1;
                // The highest clickable tier is SecretAreaFought plus one: fought 0 unlocks tiers
                // 0 and 1, fought 1 unlocks all three, and fought -1 gives tier 0 only.
                // ClickExpression repeats this exact calculation, so the two must change together.
                LevelLock levelLock = LevelLockProvider.Instance.GetLevelLock((int)LockItemEnum.SecretArea);
                if (null != levelLock && 
                    current.Level >= levelLock.m_Level &&
                    (int)current.SecretAreaTrialInfo.SecretAreaFought == -1) {
                    // 特别处理开启精英开启时
                    diff = 0;
                }
                // Only the child nodes hard0 to hard2 are visited. Every tier gets the click
                // handler, even a locked one, so clicking a locked tier still reaches
                // ClickExpression and shows its tip.
                for (int index = 0; index < 3; index++) {
                    Transform diffTrans = this.transform.Find("hard" + index);
                    if (null != diffTrans) {
                        UIEventListener.Get(diffTrans.gameObject).onClick = ButtonClick;
                        UISprite sprite = diffTrans.gameObject.GetComponent<UISprite>();
                        UILabel label = null;
                        Transform chiled = diffTrans.Find("Label");
                        if (null != chiled) {
                            label = chiled.gameObject.GetComponent<UILabel>();
                        }
                        // A tier is restyled only when it has both its sprite and its Label child;
                        // at or below the unlocked tier it is shown in colour with a gradient
                        // label, above it grayed without a gradient.
                        if (null != sprite && null != label) {
                            if (index <= diff) {
                                sprite.SetGray(false);
                                label.applyGradient = true;
                            }
                            else {
                                sprite.SetGray(true);
                                label.applyGradient = false;
                            }
                        }
                    }
                }
                // Opening the screen always selects tier 0, and Click is reset to match it.
                Click = 0;
                // Only the hard0 marker is switched on here; the markers and _bg nodes of other
                // tiers are left as they were.
                Transform chose = this.transform.Find("hard0/chose");
                if (null != chose) {
                    NGUITools.SetActive(chose.gameObject, true);
                }
                // Tier 0 becomes the selected tier, matching Click, and its rewards and counters
                // are drawn.
                SetChooseDiff(0);
            }
        }
        catch (Exception ex) {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 界面被销毁时调用的函数
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try {
            // Releases the subscriptions made in StartImpl when the panel is destroyed.
            UnSubscribe();
        }
        catch (Exception ex) {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 设置选择的精英
    /// </summary>
    /// <param name="diff"></param>
    private void SetChooseDiff(int diff)
    {
        // If there is no config for the tier or no current role, every label and cell keeps its
        // previous content.
        SecretArea area = SecretAreaProvider.Instance.GetSecretArea(diff);
        RoleInfo current = LobbyClient.Instance.CurrentRole;
        if (null != current && null != area) {
            // award
#region UIAward
            List<int> awards = area.m_ShowUIAwards;
            // With a null award list the cells are left untouched; with a non-null list each of
            // the three cells is shown or hidden.
            if (null != awards) {
                // 显示奖励
                for (int index = 0; index < 3; index++) {
                    // Cell N shows award N only while N is below the list count: with two awards,
                    // cells 0 and 1 are shown and cell 2 is hidden.
                    Transform equip = this.transform.Find("award/EquipCell" + index + "/icon");
                    if (null != equip) {
                        UITexture icon = equip.gameObject.GetComponent<UITexture>();
                        if (null != icon) {
                            if (awards.Count > index) {
                                int itemId = awards[index];
                                ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
                                if (null != config) {
                                    // The icon is looked up as a shared resource by the item's
                                    // true name; if it is not found, the previous texture stays.
                                    Texture texture = ResourceSystem.GetSharedResource(config.m_ItemTrueName) as Texture;
                                    if (null != texture) {
                                        icon.mainTexture = texture;
                                    }
                                }
                                // The cell is made visible even when the item config is missing;
                                // only its frame depends on the config.
                                Transform trans = this.transform.Find("award/EquipCell" + index);
                                if (null != trans) {
                                    NGUITools.SetActive(trans.gameObject, true);

                                    if (null != config) {
                                        UIButton cellButton = trans.GetComponent<UIButton>();
                                        UISprite cellBG = trans.GetComponent<UISprite>();
                                        if (null != cellButton && null != cellBG) {
                                            // Show type 1 gets the square frame and every other
                                            // type gets the shield frame; the button's normal
                                            // sprite and the background get the same name so they
                                            // stay in step.
                                            if (config.m_ShowType == 1) {
                                                cellButton.normalSprite = DFMItemIconUtils.Instance.SetPropertyRankFrame(config, (int)BlackMarketCellBgTexType.BlackMarketTexType_Square);
                                                cellBG.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(config, (int)BlackMarketCellBgTexType.BlackMarketTexType_Square);
                                            }
                                            else {
                                                cellButton.normalSprite = DFMItemIconUtils.Instance.SetPropertyRankFrame(config, (int)BlackMarketCellBgTexType.BlackMarketTexType_Shield);
                                                cellBG.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(config, (int)BlackMarketCellBgTexType.BlackMarketTexType_Shield);
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                Transform trans = this.transform.Find("award/EquipCell" + index);
                                if (null != trans) {
                                    NGUITools.SetActive(trans.gameObject, false);
                                }
                            }
                        }
                    }
                }
            }
#endregion

            // The tier indexes both SecretAreafightSegments and HardNum without a bounds check.
            // For example, 3 cleared segments with HardNum of 10 gives "3/10" plus the dictionary
            // suffix.
            if (null != segment) {
                segment.text = string.Empty + current.SecretAreaTrialInfo.SecretAreafightSegments[diff] + 
                    "/" + HardNum[diff] + Dict.Get("StrDictionary_String_1002");
            }

            if (null != fightnum) {
                // Remaining attempts are the limit minus the tier's fought count: a limit of 5
                // with 2 fought shows "3/5".
                fightnum.text = string.Empty + (area.m_FightNum - current.SecretAreaTrialInfo.SecretAreafightNum[diff]) + 
                    "/" + area.m_FightNum;
            }
        }
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public void HideWindow()
    {
        // Hides this panel through the UI manager by its registered window name.
        UIManager.Instance.HideWindowByName("TrialIntro_SecretArea");
    }

    /// <summary>
    /// 难度按钮按下时
    /// </summary>
    /// <param name="go"></param>
    private void ButtonClick(GameObject go)
    {
        // Any object not named hard0 to hard2 keeps -1, which ClickExpression rejects.
        int index = -1;
        string name = go.transform.name;
        switch (name) {
            case "hard0":
                index = 0;
                break;
            case "hard1":
                index = 1;
                break;
            case "hard2":
                index = 2;
                break;
            default:
                break;
        }
        ClickExpression(index);
       
    }
    /// <summary>
    /// 处理难度按钮
    /// </summary>
    /// <param name="clickid"></param>
    private void ClickExpression(int clickid)
    {
        // Accepts only tiers 0 to 2; anything else is ignored with no feedback.
        if (clickid < 0 || clickid > 2) {
            return;
        }
        // 判断一下哪些难度可以点击，哪些难度不可以点击
        RoleInfo current = LobbyClient.Instance.CurrentRole;
        // Without a current role the click is dropped and the selection stays unchanged.
        if (null != current) {
            // 可用的难度
            int diff = (int)current.SecretAreaTrialInfo.SecretAreaFought + 1;
            LevelLock levelLock = LevelLockProvider.Instance.GetLevelLock((int)LockItemEnum.SecretArea);
            if (null != levelLock &&
                current.Level >= levelLock.m_Level &&
                (int)current.SecretAreaTrialInfo.SecretAreaFought == -1) {
                // 特别处理开启精英开启时
                diff = 0;
            }
            // A locked tier shows a tip and leaves both Click and the highlighted tier unchanged.
            if (clickid > diff) {
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                    Dict.Get("StrDictionary_String_1003"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
            }
            else {
                // The loop runs up to the unlocked tier, so locked tiers keep their markers. When
                // all three tiers are unlocked it reaches index 3, and the null checks skip that
                // index because there is no hard3 node.
                for (int index = 0; index <= diff; index++) {
                    Transform anim = this.transform.Find("hard" + index + "/chose");
                    Transform fantasy = this.transform.Find("hard" + index + "_bg");
                    // Both the chose marker and the hardN_bg node must exist; the clicked tier
                    // turns both on and the other unlocked tiers turn both off.
                    if (null != anim && null != fantasy) {
                        if (index == clickid) {
                            NGUITools.SetActive(anim.gameObject, true);
                            NGUITools.SetActive(fantasy.gameObject, true);
                        }
                        else {
                            NGUITools.SetActive(anim.gameObject, false);
                            NGUITools.SetActive(fantasy.gameObject, false);
                        }
                    }
                }
                // Click is stored before the redraw because EnterInScene, SweeptScene and the
                // ItemClick handlers all read it later.
                Click = clickid;
                SetChooseDiff(clickid);
            }
        }
    }
    /// <summary>
    /// 开始闯关，发送进入关卡的请求
    /// </summary>
    public void EnterInScene()
    {
        // 开始闯关
        SecretArea area = SecretAreaProvider.Instance.GetSecretArea(Click);
        // Enter first checks that the bag has room for the tier's award item type; with room it
        // goes straight to yes(1).
        RoleInfo current = LobbyClient.Instance.CurrentRole;
        if (null != area && null != current) {
            // 判断背包是否足够
            if (current.IsItemBagEnough(area.m_AwardsItemType)) {
                yes(1);
            }
            else {
                // Without room, a confirm dialog is shown with yes as its callback, and only a
                // callback value of 1 goes on to send the request.
                MyAction<int> action = new MyAction<int>(yes);
                LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", new object[]{Dict.Format("StrDictionary_String_902", area.m_AwardsItemType),
                    null, Dict.Get("StrDictionary_String_5"), Dict.Get("StrDictionary_String_10"), action, false});
            }
        }
    }
    /// <summary>
    /// 确定对话框界面的处理
    /// </summary>
    /// <param name="id"></param>
    private void yes(int id)
    {
        // Any value other than 1 does nothing.
        if (1 == id) {
            // While a match scene is pending, this shows a tip naming that scene and sends no
            // request.
            if (UIDataCache.Instance.WaitMatchSceneId() > 0) {
                SceneConfig config = SceneConfigProvider.Instance.GetSceneConfigById(UIDataCache.Instance.WaitMatchSceneId());
                string str = Dict.Format("StrDictionary_String_417", Dict.Get(config.m_SceneName));
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui",
                    new object[] { str, UIScreenTipPosEnum.AlignCenter, new Vector3(0.0f, 0.0f, 0.0f) });
                return;
            }
            // The tier must be at least 0 and below the Nightmare difficulty value. The connect
            // hint is shown before the enter request (tier, sweep false, third flag false) and is
            // hidden again in EnterInSceneResult.
            if (Click >= 0 && Click < (int)EliteDifficulty.DungeonDifficulty_Nightmare) {
                LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", new object[] { true});
                // 发送请求进入的请求
                LogicForGfxThread.PublishLogicEvent("ge_secretarea_scene", "lobby", new object[] {
                    Click,
                    false,
                    false});
            }
        }
    }
    
    /// <summary>
    /// 设置快速完成
    /// </summary>
    public void SweeptScene()
    {
        // Sweep uses the same tier guard but skips the bag check and the pending-match check that
        // entering goes through, and sends the sweep flag as true.
        if (Click >= 0 && Click < (int)EliteDifficulty.DungeonDifficulty_Nightmare) {
            LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", new object[] { true });
            // 发送请求进入的请求
            LogicForGfxThread.PublishLogicEvent("ge_secretarea_scene", "lobby", new object[] {
                Click,
                true,
                false
            });
        }
    }

    /// <summary>
    /// 进入关卡的返回结果
    /// </summary>
    private void EnterInSceneResult(int result, bool sweept, int diff)
    {
        // The connect hint is hidden first, for every result code, including ones with no case
        // below.
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", new object[] { false });
        // Each failure code maps to its own tip, and any code not listed here shows nothing.
        switch (result) {
            case (int)GeneralOperationResult.GOR_ACCESS_DENIED:
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                    Dict.Get("StrDictionary_String_1004"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                break;
            case (int)GeneralOperationResult.GOR_ITEM_BAG_UNENOUGH:
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                    Dict.Get("StrDictionary_String_1006"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                break;
            case (int)GeneralOperationResult.GOR_TIMES_EXCEED_LIMIT:
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                    Dict.Get("StrDictionary_String_1005"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                break;
            case (int)GeneralOperationResult.GOR_TEAM_INVITE_SENT:
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                    Dict.Get("StrDictionary_String_1008"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                break;
            // The same server code gives different tips for a sweep and for a normal entry.
            case (int)GeneralOperationResult.LOR_NOT_ENOUGH_FOR_SWEEPT:
                if (sweept) {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                        Dict.Get("StrDictionary_String_1012"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                }
                else {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                        Dict.Get("StrDictionary_String_1009"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                }
                break;
            case (int)GeneralOperationResult.GOR_NOT_ENOUGH_MONEY:
                // A money shortfall shows a tip only for a sweep, formatted with the tier's award
                // item type.
                if (sweept) {
                    SecretArea area = SecretAreaProvider.Instance.GetSecretArea(diff);
                    if (null != area) {
                        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                            Dict.Format("StrDictionary_String_1013", area.m_AwardsItemType), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                    }
                }
                break;
            case (int)GeneralOperationResult.LOR_SCENE_UNAVAILABLE:
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]{
                    Dict.Get("StrDictionary_String_1007"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                break;
            case (int)GeneralOperationResult.GOR_SERVER_NOT_SET:
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[] {
                    Dict.Get("StrDictionary_String_1011"), UIScreenTipPosEnum.AlignTop, Vector3.zero});
                break;
            case (int)GeneralOperationResult.GOR_SUCCESS:
            {
                // Success only does something for a sweep; a successful normal entry has no
                // handling in this method.
                if (sweept) {
                    RoleInfo current = LobbyClient.Instance.CurrentRole;
                    if (null != current) {
                        SecretArea area = SecretAreaProvider.Instance.GetSecretArea(diff);
                        if (null != area) {
                            // Gold and diamonds are summed over every non-zero drop entry of the
                            // tier.
                            int gold = 0;
                            int zhan = 0;
                            List<int> itemIdList = new List<int>();
                            List<int> itemNumList = new List<int>();
                            // 显示奖励
                            int count = area.m_Awards.Count;
                            for (int index = 0; index < count; index++) {
                                // Zero entries in the award list are skipped without a lookup.
                                if (area.m_Awards[index] != 0) {
                                    // 显示奖励列表
                                    SceneDropOut dropout = SceneDropOutProvider.Instance.GetSceneDropOut(area.m_Awards[index]);
                                    if (null != dropout) {
                                        gold += dropout.m_GoldSum;
                                        zhan += dropout.m_Diamond;
                                        // Item rewards depend on the role's hero id, so different
                                        // heroes can get different item lists from the same drop.
                                        List<int> itemIds = dropout.GetRewardItemByHeroId(current.HeroId);
                                        if (null != itemIds) {
                                            int size = itemIds.Count;
                                            // 显示物品
                                            for (int subIndex = 0; subIndex < size; subIndex++) {
                                                // Repeated item ids are merged. For example, drop A
                                                // gives item 7 with count 2 and drop B gives item 7
                                                // with count 3, which leaves one entry of 7 with 5.
                                                // A new item with no matching count gets 0, and a
                                                // repeat without a count adds nothing.
                                                int pos = itemIdList.IndexOf(itemIds[subIndex]);
                                                if (pos == -1) {
                                                    itemIdList.Add(itemIds[subIndex]);
                                                    if (null != dropout.m_ItemCountList && dropout.m_ItemCountList.Count > subIndex) {
                                                        itemNumList.Add(dropout.m_ItemCountList[subIndex]);
                                                    }
                                                    else {
                                                        itemNumList.Add(0);
                                                    }
                                                }
                                                else if (null != dropout.m_ItemCountList && dropout.m_ItemCountList.Count > subIndex) {
                                                    itemNumList[pos] += dropout.m_ItemCountList[subIndex];
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The window is shown before it is fetched by name, and then it
                            // receives the summed gold, diamonds, merged items and an empty title.
                            UIManager.Instance.ShowWindowByName("TaskAward");
                            GameObject obj = UIManager.Instance.GetWindowGoByName("TaskAward");
                            if (null != obj) {
                                TaskAward taskaward = obj.GetComponent<TaskAward>();
                                taskaward.SetSomething(gold, zhan, 0, itemIdList, itemNumList);
                                taskaward.SetTitle(string.Empty);
                            }
                        }
                    }
                    // Redraws the labels for the tier returned in the reply, even when that tier's
                    // config was not found.
                    SetChooseDiff(diff);
                }
                break;
            }
        }
    }

    /// <summary>
    /// 点击物品icon时
    /// </summary>
    public void ItemClick0()
    {
        // The three ItemClick handlers differ only in the award index they read, which matches
        // EquipCell0 to EquipCell2. Each opens the property view for that shown award of the
        // selected tier, with a count of 1.
        SecretArea area = SecretAreaProvider.Instance.GetSecretArea(Click);
        if (null != area && null != area.m_ShowUIAwards && area.m_ShowUIAwards.Count > 0) {
            int fakeItemId = area.m_ShowUIAwards[0];
            UIManager.Instance.ShowWindowByName("ItemProperty");
            GameObject iteminfo = UIManager.Instance.GetWindowGoByName("ItemProperty");
            if (null != iteminfo) {
                ItemProperty prop = iteminfo.GetComponent<ItemProperty>();
                if (null != prop) {
                    prop.ShowItemProperty(fakeItemId, 1, false, false, null);
                }
            }
        }
    }

    /// <summary>
    /// 点击物品icon时
    /// </summary>
    public void ItemClick1()
    {
        SecretArea area = SecretAreaProvider.Instance.GetSecretArea(Click);
        // Does nothing when the selected tier lists fewer than two shown awards.
        if (null != area && null != area.m_ShowUIAwards && area.m_ShowUIAwards.Count > 1) {
            int fakeItemId = area.m_ShowUIAwards[1];
            UIManager.Instance.ShowWindowByName("ItemProperty");
            GameObject iteminfo = UIManager.Instance.GetWindowGoByName("ItemProperty");
            if (null != iteminfo) {
                ItemProperty prop = iteminfo.GetComponent<ItemProperty>();
                if (null != prop) {
                    prop.ShowItemProperty(fakeItemId, 1, false, false, null);
                }
            }
        }
    }

    /// <summary>
    /// 点击物品icon时
    /// </summary>
    public void ItemClick2()
    {
        SecretArea area = SecretAreaProvider.Instance.GetSecretArea(Click);
        // Does nothing when the selected tier lists fewer than three shown awards.
        if (null != area && null != area.m_ShowUIAwards && area.m_ShowUIAwards.Count > 2) {
            int fakeItemId = area.m_ShowUIAwards[2];
            UIManager.Instance.ShowWindowByName("ItemProperty");
            GameObject iteminfo = UIManager.Instance.GetWindowGoByName("ItemProperty");
            if (null != iteminfo) {
                ItemProperty prop = iteminfo.GetComponent<ItemProperty>();
                if (null != prop) {
                    prop.ShowItemProperty(fakeItemId, 1, false, false, null);
                }
            }
        }
    }
}
