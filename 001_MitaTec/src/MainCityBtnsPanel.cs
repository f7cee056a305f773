/*
 * Drives the main-city side panel of entrance buttons, which slides open and closed and routes
 * each click to a window or a player move. Awake wires up event subscriptions, click and drag
 * handlers and the two position tweens, then greys out or enables each button from the level-lock
 * table and the current role's level. A click first passes CheckLock; match, trial, ranking and
 * world are handled at once, and every other name goes through delayBtnName to OpenUi. Unlock
 * events and new-tip events arrive through EventForGfx and change a button's look or its
 * "Entrance-New" marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainCityBtnsPanel : UIBase
{
    /// <summary>
    /// Sets the initial length of the buttons array; an array assigned in the inspector can replace
    /// it with another length, so loops use buttons.Length rather than this value.
    /// </summary>
    private const int c_PanelButtonNumber = 19;
    /// <summary>
    /// Taken from this object's TweenPosition components in GetComponents order: index 0 plays when
    /// opening and index 1 when closing, so at least two must be present.
    /// </summary>
    private TweenPosition[] mTweenPositonGrp;
    private TweenRotation mTweenPorationArrowDir;
    /// <summary>
    /// Name of the last clicked button that fell through to OpenUi; it is cleared at the start of
    /// every click, so a locked or directly handled click leaves it empty.
    /// </summary>
    private string delayBtnName = string.Empty;

    public UIButton[] buttons = new UIButton[c_PanelButtonNumber];
    public UISprite bc1;
    public bool isOpen;

    public GameObject btnOpen;
    public GameObject entranceButton;
    /// <summary>
    /// Names of buttons unlocked through UnlockBtn; it is cleared only by InitLevelLock.
    /// </summary>
    public List<string> unlockList = new List<string>();

    public Color ableColor = new Color();
    public Color disableColor = new Color();

    /// <summary>
    /// Steps run in order inside one try, so an exception logs and skips every later step,
    /// including the lock setup.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            // 注册事件
            AddSubscribe();

            ButtonAddClick();

            mTweenPositonGrp = GetComponents<TweenPosition>();
            mTweenPorationArrowDir = bc1.GetComponent<TweenRotation>();

            // Both the toggle button and the entrance button share the same drag handler, so a
            // horizontal swipe on either opens or closes the panel.
            UIEventListener.Get(btnOpen).onDrag = OnDragButton;
            UIEventListener.Get(entranceButton).onDrag = OnDragButton;

            MitaTec.RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
            // With LevelUp set, locks are laid out for the previous level, so entries needing
            // exactly the current level start locked; the btnspanel_get_new_function event can
            // unlock them later through UnlockNewFunction.
            if (role_info.LevelUp == true)
            {
                InitLevelLock(role_info.Level - 1);
            }
            else
            {
                InitLevelLock(role_info.Level);
            }            
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }        
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Each handle returned by Subscribe is kept in the inherited m_EventList; null handles are
    /// skipped. UnSubscribe runs on destroy and whenever ge_ui_unsubscribe is published.
    /// </summary>
    private void AddSubscribe()
    {
        object sub_obj;

        sub_obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (sub_obj != null) { m_EventList.Add(sub_obj); }

        sub_obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<string>("btnspanel_get_new_function", "btnspanel", UnlockNewFunction);
        if (sub_obj != null) { m_EventList.Add(sub_obj); }

        sub_obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<SystemNewTipType, bool>("ge_systemnewtip_state_change", "ui", OnSystemNewTipStateChange);
        if (sub_obj != null) { m_EventList.Add(sub_obj); }
    }

    protected override void StartImpl()
    { 
        // Do nothing
    }

    protected override void UpdateImpl()
    {
        // Do nothing
    }

    /// <summary>
    /// Ignores names that match no button in the array, because UnlockBtn dereferences the lookup
    /// result without a null check.
    /// </summary>
    private void UnlockNewFunction(string f_name)
    {
        if (GetBtnGameObject(f_name) == null) { return; }
        UnlockBtn(f_name, true, 0);
    }

    /// <summary>
    /// A drag delta beyond 15 units on x toggles the panel in one direction only. For example, x =
    /// -20 while closed opens it, x = -20 while open does nothing, and x = 20 while open closes it;
    /// deltas between -15 and 15 are ignored.
    /// </summary>
    private void OnDragButton(GameObject go, Vector2 vec)
    {
        if (vec.x < -15)
        {
            if (isOpen)
                return;
            openAndClose();
        }
        if (vec.x > 15)
        {
            if (!isOpen)
                return;
            openAndClose();
        }
    }

    /// <summary>
    /// Uses += so any click handler already on the button is kept; null slots in the array are
    /// skipped.
    /// </summary>
    private void ButtonAddClick()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                UIEventListener.Get(buttons[i].gameObject).onClick += OnButtonClick;
            }
        }
    }

    public void OnButtonClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        delayBtnName = string.Empty;
        // A locked button stops here after CheckLock has already shown the required-level tip.
        if (CheckLock(go.name))
        {
            return;
        }
        GameObject ui;
        switch (go.name)
        {
            // These four cases act at once and never set delayBtnName, so OpenUi is not reached
            // for them.
            case "Entrance-Match":
                DFMUtils.Instance.StartCityPlayerMove(2);
                break;
            case "Entrance-Trial":
                DFMUtils.Instance.StartCityPlayerMove(1);
                break;
            case "Entrance-Ranking":
                UIManager.Instance.ShowWindowByName("Ranking");
                ui = UIManager.Instance.GetWindowGoByName("Ranking");
                // Ranking is opened first and then looked up, and OpenType(2) is applied only if
                // the window object was found.
                if (ui != null)
                    ui.GetComponent<Ranking>().OpenType(2);
                break;
            case "Entrance-World":
                DFMUtils.Instance.StartCityPlayerMove(4);
                break;
            default:
                delayBtnName = go.name;
                OpenUi();
                break;
        }
    }

    /// <summary>
    /// Does nothing when delayBtnName is empty; names not listed fall to the default case and have
    /// no effect.
    /// </summary>
    private void OpenUi()
    {
        if (string.IsNullOrEmpty(delayBtnName))
        {
            return;
        }
        switch (delayBtnName)
        {
            case "Entrance-Equipment":
                OpenAndCloseWindow("GamePokey");
                break;
            case "Entrance-Skill":
                OpenAndCloseWindow("SkillPanel");
                break;
            case "Entrance-GodEquip":
                UIManager.Instance.ShowWindowByName("ArtifactPanel");
                GameObject ui1 = UIManager.Instance.GetWindowGoByName("ArtifactPanel");
                if (ui1 != null)
                    ui1.GetComponent<UIArtifactPanel>().InitArtifact(0);
                break;
            case "Entrance-Mission":
                UIManager.Instance.ShowWindowByName("GameTask");
                // Opening the task window also turns off joystick input.
                JoyStickInputProvider.JoyStickEnable = false;
                break;
            case "Entrance-Treasure":
                MitaTec.RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
                // With a role present, levels below the expedition unlock level get a dialog built
                // from two dictionary strings instead of the window; a null role skips the check
                // and opens it.
                if (role_info != null && role_info.Level < MitaTec.ExpeditionPlayerInfo.UnlockLevel)
                {
                    string str = Dict.Get("StrDictionary_String_242");
                    string str1 = Dict.Get("StrDictionary_String_5");
                    MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", str, str1, null, null, null, false);
                }
                else
                {
                    OpenAndCloseWindow("cangbaotu");
                }
                break;
            case "Entrance-Mail":
                OpenAndCloseWindow("Mail");
                break;
            case "Entrance-Friend":
                UIManager.Instance.ShowWindowByName("Friend");
                break;
            case "Entrance-TalentCard":
                UIManager.Instance.ShowWindowByName("TalentCard");
                break;
            case "Entrance-XHun":
                OpenAndCloseWindow("XHun");
                break;
            case "Entrance-Partner":
                OpenAndCloseWindow("Partner");
                break;
            case "Entrance-Shop":
                OpenAndCloseWindow("Store");
                // For VIP 11 and above, the first shop visit per nickname stores the PlayerPrefs
                // key nickname + "store0" and hides the shop's Tip child; openAndClose shows that
                // Tip again only while the key is empty.
                MitaTec.RoleInfo roleinfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleinfo != null)
                {
                    if (roleinfo.Vip >= 11)
                    {
                        if (string.IsNullOrEmpty(PlayerPrefs.GetString(roleinfo.Nickname + "store0")))
                        {
                            PlayerPrefs.SetString(roleinfo.Nickname + "store0", "store0");
                            Transform storeNewSign = transform.Find("Entrance-Shop/Tip");
                            if (storeNewSign != null)
                            {
                                NGUITools.SetActive(storeNewSign.gameObject, false);
                            }
                        }
                    }
                }
                break;
            case "Entrance-DuihuanShop":
                OpenAndCloseYongYuBeiBiShop();
                break;
            case "Entrance-Award":
                OpenAndCloseWindow("ActivityAward");
                break;
            case "Entrance-EquipDevelop":
                OpenAndCloseWindow("EquipmentDevelop");
                break;
            case "Entrance-Recharge":
                UIManager.Instance.ShowWindowByName("Recharge");
                GameObject ui = UIManager.Instance.GetWindowGoByName("Recharge");
                if (ui != null)
                {
                    MitaTec.RoleInfo temp_role_info = MitaTec.LobbyClient.Instance.CurrentRole;
                    // Order matters: the UI mask check wins first, then a role that has already
                    // received the first-buy reward; only otherwise does the window open on the
                    // first-pay page.
                    if (DFMUtils.Instance.CheckMaskUi(MitaTec.UIMaskType.Recharge))
                    {
                        ui.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
                    }
                    else if (temp_role_info.PaymentRebate.IsRewardedFirstBuy)
                    {
                        ui.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
                    }
                    else
                    {
                        ui.GetComponent<Recharge>().OpenType(RechargeOpenType.FirstPay_t);
                    }
                }
                break;
            case "Entrance-Corps":
                UIManager.Instance.ShowWindowByName("Corps");
                break;
            case "Entrance-Appearance":
                UIManager.Instance.ShowWindowByName("Appearance");
                break;
            case "Entrance-Setting":
                UIManager.Instance.ShowWindowByName("Setting");
                break;
            case "Entrance-Bag":
                UIManager.Instance.ShowWindowByName("Bag");
                break;
            case "Entrance-gemstone":
                UIManager.Instance.ShowWindowByName("Gems");
                break;
            case "Entrance-Notice":
                ShowHomeNotice();
                break;
            case "Entrance-Sale":
                UIManager.Instance.ShowWindowByName("SaleBuy");
                break;
            case "Entrance-Hecheng":
                UIManager.Instance.ShowWindowByName("SuperCompound");
                break;
            default:
                break;
        }
    }

    private void ShowHomeNotice()
    {
        UIManager.Instance.ShowWindowByName("HomeNotice");
    }

    /// <summary>
    /// Returns true when the button counts as locked. It scans every lock entry and returns false
    /// as soon as one with this name has a level at or below the role's level. A name with no entry
    /// also returns true, and the tip is then formatted with level -1. For example, an entry
    /// needing level 20 with the role at 15 returns true and shows 20 in the tip.
    /// </summary>
    private bool CheckLock(string btnName)
    {
        bool ischeck = true;
        int level = -1;
        MitaTec.RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
        foreach (KeyValuePair<int, object> kv in MitaTec.LevelLockProvider.Instance.LevelLockMgr.GetData())
        {
            MitaTec.LevelLock l_data = kv.Value as MitaTec.LevelLock;
            if (l_data.m_Name == btnName)
            {
                level = l_data.m_Level;
                if (l_data.m_Level <= role_info.Level)
                {
                    ischeck = false;
                    break;
                }
            }
        }
        if (ischeck)
        {
            SendScreeTipCenter("StrDictionary_String_387", level);
        }
        return ischeck;
    }

    /// <summary>
    /// The dictionary text is used as a format string with the level as argument {0}, then
    /// published as a centred screen tip with a zero offset.
    /// </summary>
    private void SendScreeTipCenter(string id, int name)
    {
        string msg = Dict.Get(id);
        msg = string.Format(msg, name);
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", msg, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    /// <summary>
    /// Only "Store" skips the visibility toggle: it picks the store id from the current scene's
    /// m_MainLeft (0 when the scene has no entry), then switches an existing Store window or one
    /// obtained through TryGetWindowGameObject.
    /// </summary>
    private void OpenAndCloseWindow(string window)
    {
        if (window.Equals("Store"))
        {
            var store_id = 0;
            var node_info = MitaTec.UIMapNpcTypeProvider.Instance.GetUIMapNpcType(DFMUiRoot.NowSceneID);
            if (node_info != null)
            {
                store_id = node_info.m_MainLeft;
            }
            GameObject ui = UIManager.Instance.GetWindowGoByName("Store");
            if (ui != null)
            {
                Store store = ui.GetComponent<Store>();
                if (store != null)
                {
                    store.ChangeStore(store_id);
                }
            }
            else
            {
                ui = UIManager.Instance.TryGetWindowGameObject("Store");
                if (ui != null)
                {
                    Store store = ui.GetComponent<Store>();
                    if (store != null)
                    {
                        store.ChangeStore(store_id);
                    }
                }
            }
        }
        else
        {
            UIManager.Instance.ToggleWindowVisible(window);
        }
    }

    /// <summary>
    /// Same lookup as the Store branch of OpenAndCloseWindow, but it reads the scene's m_MainRight
    /// id and hides the Trial window first.
    /// </summary>
    private void OpenAndCloseYongYuBeiBiShop()
    {
        var store_id = 0;
        var node_info = MitaTec.UIMapNpcTypeProvider.Instance.GetUIMapNpcType(DFMUiRoot.NowSceneID);
        if (node_info != null)
        {
            store_id = node_info.m_MainRight;
        }

        UIManager.Instance.HideWindowByName("Trial");

        GameObject ui = UIManager.Instance.GetWindowGoByName("Store");
        if (ui != null)
        {
            Store store = ui.GetComponent<Store>();
            if (store != null)
            {
                store.ChangeStore(store_id);
            }
        }
        else
        {
            ui = UIManager.Instance.TryGetWindowGameObject("Store");
            if (ui != null)
            {
                Store store = ui.GetComponent<Store>();
                if (store != null)
                {
                    store.ChangeStore(store_id);
                }
            }
        }
    }



    /// <summary>
    /// Toggles isOpen and plays the matching tween. When a tween finishes it resets the other one
    /// to its beginning, so the next PlayForward starts from the right pose. The arrow sprite on
    /// bc1 and its parent button's normal sprite are swapped together so hover and press states
    /// keep showing the same image.
    /// </summary>
    public void openAndClose()
    {
        if (!isOpen)
        {
            isOpen = true;
            // Buttons are reactivated before the slide-in so they are visible during the tween;
            // the Entrance mask rule in ShowAllBtns is applied here as well.
            ShowAllBtns();
            mTweenPositonGrp[0].PlayForward();
            mTweenPositonGrp[0].AddOnFinished(mTweenPositonGrp[1].ResetToBeginning);

            bc1.spriteName = "guanbi1";
            bc1.transform.parent.GetComponent<UIButton>().normalSprite = "guanbi1";

            MitaTec.RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role_info != null)
            {
                if (role_info.Vip >= 11)
                {
                    if (string.IsNullOrEmpty(PlayerPrefs.GetString(role_info.Nickname + "store0")))
                    {
                        Transform storeNewSign = transform.Find("Entrance-Shop/Tip");
                        if (storeNewSign != null)
                        {
                            NGUITools.SetActive(storeNewSign.gameObject, true);
                        }
                    }
                }
            }
        }
        else
        {
            isOpen = false;
            bc1.spriteName = "guanbi";
            bc1.transform.parent.GetComponent<UIButton>().normalSprite = "guanbi";
            mTweenPositonGrp[1].PlayForward();
            mTweenPositonGrp[1].AddOnFinished(mTweenPositonGrp[0].ResetToBeginning);
        }
    }

    /// <summary>
    /// Rebuilds unlockList and sets every button that has a lock entry. Only entries with m_Type 1
    /// and m_Area 1 whose level is at or below the given level are unlocked; every other entry is
    /// locked and shows its own level. Entries whose name matches no button are skipped.
    /// </summary>
    private void InitLevelLock(int level)
    {
        unlockList.Clear();
        foreach (KeyValuePair<int, object> kv in MitaTec.LevelLockProvider.Instance.LevelLockMgr.GetData())
        {
            MitaTec.LevelLock l_data = kv.Value as MitaTec.LevelLock;
            if (GetBtnGameObject(l_data.m_Name) == null)
            {
                continue;
            }
            //特殊处理 
            if (l_data.m_Type == 1
                && l_data.m_Area == 1
                && l_data.m_Level <= level)
            {
                UnlockBtn(l_data.m_Name, true, 0);
            }
            else
            {
                UnlockBtn(l_data.m_Name, false, l_data.m_Level);
            }
        }
    }

    /// <summary>
    /// Here i_lock true means unlock. Callers must already have checked that the name matches a
    /// button. A button without a "label" child carrying a UILabel is left unchanged.
    /// </summary>
    private void UnlockBtn(string b_name, bool i_lock, int level = 0)
    {
        UIWidget comp = GetBtnGameObject(b_name).gameObject.GetComponent<UIWidget>();
        Transform label = GetBtnGameObject(b_name).transform.Find("label");
        if (label == null)
        {
            return;
        }
        UILabel sp_lable = label.GetComponent<UILabel>();
        if (sp_lable == null)
        {
            return;
        }
        if (i_lock)
        {
            // Unlocking restores the label colour, the button's default colour and its enabled
            // flag, and removes grey only if the widget is currently grey.
            unlockList.Add(b_name);
            sp_lable.color = ableColor;
            GetBtnGameObject(b_name).defaultColor = ableColor;
            GetBtnGameObject(b_name).enabled = true;
            if (comp.IsGray())
            {
                comp.SetGray(false);
            }
            Transform lock1 = GetBtnGameObject(b_name).transform.Find("lock");
            if (lock1 != null)
            {
                NGUITools.SetActive(lock1.gameObject, false);
            }
        }
        else
        {
            // Locking greys the widget, disables the button so it ignores input, and shows the
            // "lock" child.
            if (comp != null)
            {
                comp.SetGray(true);
            }

            GetBtnGameObject(b_name).enabled = false;
            sp_lable.color = disableColor;

            Transform lock1 = GetBtnGameObject(b_name).transform.Find("lock");
            if (lock1 != null)
            {
                NGUITools.SetActive(lock1.gameObject, true);
                lock1 = lock1.Find("Label");
                if (lock1 != null)
                {
                    UILabel label_lock = lock1.GetComponent<UILabel>();
                    if (label_lock != null)
                    {
                        string str = Dict.Get("StrDictionary_String_664");
                        // The level text is written only when level is not 99; with 99 the lock
                        // label keeps whatever text it already had.
                        if (level != 99)
                        {
                            label_lock.text = string.Format(str, level);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the first non-null button whose GameObject name matches, or null; the search is
    /// linear over the whole array.
    /// </summary>
    public UIButton GetBtnGameObject(string name)
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
                if (buttons[i].name == name)
                    return buttons[i];
        }
        return null;
    }

    /// <summary>
    /// Maps a tip type to one button name and shows or hides that button's "Entrance-New" child.
    /// Chouti instead sets the marker on entranceButton and returns. An unlisted type leaves the
    /// name empty, so the loop below changes nothing unless a button has an empty name.
    /// </summary>
    private void OnSystemNewTipStateChange(SystemNewTipType type, bool isShow)
    {
        string btnname = string.Empty;
        switch (type)
        {
            case SystemNewTipType.Equip_Upgrade:
            case SystemNewTipType.Equip_Tip:
                btnname = "Entrance-Equipment";
                btnname = "Entrance-Equipment";
                break;
            case SystemNewTipType.GodEquip:
                btnname = "Entrance-GodEquip";
                break;
            case SystemNewTipType.Mail:
                btnname = "Entrance-Mail";
                break;
            case SystemNewTipType.Partner:
                btnname = "Entrance-Partner";
                break;
            case SystemNewTipType.Xhun:
                btnname = "Entrance-XHun";
                break;
            case SystemNewTipType.Skill:
                btnname = "Entrance-Skill";
                break;
            case SystemNewTipType.Task:
                btnname = "Entrance-Mission";
                break;
            case SystemNewTipType.Award:
                btnname = "Entrance-Award";
                break;
            case SystemNewTipType.Activity:
                btnname = "Entrance-Trial";
                break;
            case SystemNewTipType.pvp:
                btnname = "Entrance-Match";
                break;
            case SystemNewTipType.EquipmentDevelop:
                btnname = "Entrance-EquipDevelop";
                break;
            case SystemNewTipType.Bag:
                btnname = "Entrance-Bag";
                break;
            case SystemNewTipType.Friend:
                btnname = "Entrance-Friend";
                break;
            case SystemNewTipType.Chouti:
                {
                    if (entranceButton != null)
                    {
                        Transform tip = entranceButton.transform.Find("Entrance-New");
                        if (tip != null)
                        {
                            NGUITools.SetActive(tip.gameObject, isShow);
                        }
                    }
                    return;
                }
            default:
                break;
        }
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                if (buttons[i].name == btnname)
                {
                    Transform tip = buttons[i].transform.Find("Entrance-New");
                    if (tip != null)
                    {
                        NGUITools.SetActive(tip.gameObject, isShow);
                        // The loop stops only once a matching button with a marker is found; a
                        // matching button without one lets the search go on.
                        break;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Deactivates every non-null button; nothing here touches isOpen or the tweens.
    /// </summary>
    public void HideAllBtns()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
                NGUITools.SetActive(buttons[i].gameObject, false);
        }
    }

    public void ShowAllBtns()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                NGUITools.SetActive(buttons[i].gameObject, true);
            }
        }
        // After all buttons are shown, an active Entrance mask hides the gemstone button again, so
        // that rule survives every reopen.
        if (DFMUtils.Instance.CheckMaskUi(MitaTec.UIMaskType.Entrance))
        {
            foreach (var itor in buttons)
            {
                if (itor != null && itor.name.Equals("Entrance-gemstone"))
                {
                    NGUITools.SetActive(itor.gameObject, false);
                    break;
                }
            }
        }
    }
}
