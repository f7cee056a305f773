/*
 * VIP panel with a scrollable row of level tabs, a header showing the role's VIP progress, and a
 * detail area for the chosen level. The detail area holds a description, up to three reward icons
 * and one button. Awake builds one tab per VIP config with a level above zero. A level is chosen
 * from OnEnableImpl or a tab's click_vip_recharge event; that stores it in m_curVipLevel,
 * recomputes hasAward and canAward, and redraws the detail area. The button either asks to go to
 * recharge or publishes a reward claim, and the ge_vip_reward_result reply refreshes the flags and
 * shows screen tips.
 */
#region 命名空间


using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

#endregion

public class VipPanel : UIBase
{
    /// <summary>
    /// Number of reward icon slots; awardGo needs at least this many entries.
    /// </summary>
    private const int awardNum = 3;

    public UILabel curLevel;
    public UILabel nextLevel;
    public UILabel needDiamond;
    public UIGrid grid;
    public UILabel ulVipExp;
    public UISprite head;
    private RoleInfo role;
    /// <summary>
    /// Tabs in the order their configs were enumerated at Awake; OnEnableImpl indexes this list by
    /// VIP level.
    /// </summary>
    List<GameObject> vipItemList = new List<GameObject>();
    public GameObject right;
    public UILabel vipLevel;
    public UILabel vipIntroduce;
    public UILabel btnLabel;
    public UIButton btnRecharge;
    public GameObject[] awardGo = new GameObject[awardNum];
    /// <summary>
    /// True when the chosen level is at or below the role's VIP level.
    /// </summary>
    private bool canAward;
    /// <summary>
    /// True when the chosen level is already in the role's rewarded-level list; in the button it
    /// takes priority over canAward.
    /// </summary>
    private bool hasAward;
    public UICenterOnChild centerOnChild;
    public GameObject view;

    private MyDictionary<int, object> vipDataDic = new MyDictionary<int, object>();

    public GameObject nextLevelArea;
    public UISlider slider;

    Color ableColor = new Color(255, 255, 255);

    /// <summary>
    /// Level shown in the detail area; this is the level sent with a claim.
    /// </summary>
    int m_curVipLevel = 0;

    #region //--------事件--------
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();

            role = LobbyClient.Instance.CurrentRole;

            vipDataDic = VipConfigProvider.Instance.VipConfigMgr.GetData();

            // Centering stays off except for the single centering call in OnEnableImpl, so the
            // list is not snapped to a child at other times.
            centerOnChild.enabled = false;

            InitVipItem();

        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
            vipItemList.Clear();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    #endregion
    //----------------------------------------------------------------------------------------------

    private void AddSubscribe()
    {
        object token = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (token != null) m_EventList.Add(token);

        token = LogicForGfxThread.EventForGfx.Subscribe<int>(
            "click_vip_recharge",
            "recharge",
            SelectTheVip);
        if (token != null) m_EventList.Add(token);

        token = LogicForGfxThread.EventForGfx.Subscribe<GeneralOperationResult, int>("ge_vip_reward_result", "ui", VipRewardResultHandler);
        if (token != null) m_EventList.Add(token);
    }

    protected override void StartImpl()
    {
    }

    protected override void OnEnableImpl()
    {
        try
        {
            if (grid != null)
            {
                // The grid is laid out with the view hidden, laid out again after the view is
                // shown, and then flagged for one more layout pass.
                NGUITools.SetActive(view, false);
                grid.Reposition();
                NGUITools.SetActive(view, true);
                grid.Reposition();

                GridSortGod();
            }

            // Chooses the level after the role's, or the role's own level when no tab lies past
            // it. Example: with 15 tabs, VIP 3 chooses 4 and VIP 15 chooses 15.
            int id = (role.Vip + 1) <= vipItemList.Count ? role.Vip + 1 : role.Vip;

            SelectTheVip(id);

            // The list is centered only above level 4. Example with 15 tabs: id 7 centers index 7.
            // id 14 fails the id < 13 test and centers index 12. id 15 first drops to 14 and also
            // centers index 12, so the last levels share one scroll position.
            if (id > 4)
            {
                centerOnChild.enabled = true;

                if (id == vipItemList.Count)
                {
                    id--;
                }
                if (id < vipItemList.Count - 2)
                {
                    centerOnChild.CenterOn(vipItemList[id].transform);
                }
                else
                {
                    centerOnChild.CenterOn(vipItemList[id - 2].transform);
                }

                // Turning centering off right after the call leaves the user free to drag the
                // list.
                centerOnChild.enabled = false;
            }

            InitTitle();

        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
    }

    private void VipRewardResultHandler(GeneralOperationResult result, int level)
    {
        try
        {
            // On success one tip per reward item is shown before the flags and the button are
            // refreshed.
            if (result == GeneralOperationResult.GOR_SUCCEED)
            {
                GetRewardVip(level);
                UpdataRewardState(level);
                UpdataBtnState();
            }
            else if (result == GeneralOperationResult.GOR_VIP_LEVEL_AWARD_ALREADY_AWARDED)
            {
                // Already claimed: the flags are recomputed for the level in the reply, and a tip
                // filled with that level's m_ItemCount is shown.
                UpdataRewardState(level);
                UpdataBtnState();
                VipConfig vipCfg = VipConfigProvider.Instance.GetVipConfig(level);
                if (vipCfg != null)
                {
                    SendScreeTipCenter("StrDictionary_String_1082", vipCfg.m_ItemCount.ToString());
                }
            }
            else
            {
                // Any other result shows one general tip with no inserted text.
                SendScreeTipCenter("StrDictionary_String_621", string.Empty);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
       }
    }

    /// <summary>
    /// Looks up the dictionary text for id, puts name into its {0} placeholder, and publishes the
    /// result as a center-aligned screen tip at the origin.
    /// </summary>
    private void SendScreeTipCenter(string id,string name = "")
    {
        string lblMain;
        lblMain = Dict.Get(id);

        lblMain = string.Format(lblMain, name);

        LogicForGfxThread.EventForGfx.Publish(
            "ge_screen_tip_invoke",
            "ui",
            new object[]
                        {
                            lblMain,
                            UIScreenTipPosEnum.AlignCenter,
                            new Vector3(0,0,0)
                        });
    }

    private void InitVipItem()
    {
        // The config dictionary's enumeration order sets the tab order; levels of 0 or below get
        // no tab.
        foreach (KeyValuePair<int, object> item in vipDataDic)
        {
            VipConfig vipCfg = item.Value as VipConfig;

            if (vipCfg.m_VipLevel <= 0)
                continue;

            AddItem(vipCfg);
        }

        // One layout pass runs after all tabs exist, not one per tab.
        GridSortGod();
    }

    private void GridSortGod()
    {
        if (grid != null)
        {
            UIGrid ug = grid.GetComponent<UIGrid>();
            if (ug != null)
            {
                ug.repositionNow = true;
                // Besides flagging the grid, Reposition lays it out at once, so positions are
                // valid in this same frame.
                grid.Reposition();
            };
        }
    }
    private void AddItem(VipConfig vipCfg)
    {
        GameObject item = null;

        item = ResourceSystem.GetSharedResource("UI/Recharge/3VIPTab") as GameObject;

        // Needs grid to be assigned; each call creates a new tab and appends it to vipItemList.
        item = NGUITools.AddChild(grid.gameObject, item);

        VipItem pg = item.GetComponent<VipItem>();

        if (pg != null)
        {
            pg.InitLevel(vipCfg.m_VipLevel);
        }

        vipItemList.Add(item);
    }

    private void SelectTheVip(int level)
    {
        // The order matters: UpdataRewardState runs before SetVipInfo because SetVipInfo ends with
        // UpdataBtnState, which reads the flags. A level with no config still gets its tab
        // highlighted and its flags set, but the detail area keeps its old contents.
        m_curVipLevel = level;
        ClearBtnSelectState(level);
        UpdataRewardState(m_curVipLevel);


        VipConfig vipCf = VipConfigProvider.Instance.GetVipConfig(level);
        if (vipCf != null)
        {
            SetVipInfo(vipCf);
        }


        Transform trans = base.transform.Find("ScrollView");
        if (trans != null)
        {
            UIScrollView ui = trans.GetComponent<UIScrollView>();
            if (ui != null)
            {
                // The child named ScrollView is moved back to its start position each time a level
                // is chosen.
                ui.ResetPosition();
            }
        }
    }

    private void UpdataRewardState(int level)
    {
        hasAward = false;
        // Linear scan of the rewarded levels; any match sets hasAward.
        for (int i = 0; i < role.PaymentRebate.RewardedVipLevel.Count; i++)
        {
            if (level == role.PaymentRebate.RewardedVipLevel[i])
            {
                hasAward = true;
                break;
            }
        }

        // canAward ignores hasAward, so a claimed level keeps canAward true and UpdataBtnState
        // lets hasAward win.
        if (level <= role.Vip)
        {
            canAward = true;
        }
        else
        {
            canAward = false;
        }
    }

    private void InitTitle()
    {
        PlayerConfig pc;
        if (head != null)
        {
            pc = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
            if (pc != null)
            {
                head.spriteName = pc.m_Portrait;
            }
        }

        curLevel.text = role.Vip.ToString();
        // nextId stops at GetVipConfigCount() - 1. In the branch below the top level it always
        // equals role.Vip + 1, which is the config read there.
        int nextId = (role.Vip + 1) <= VipConfigProvider.Instance.GetVipConfigCount() - 1 ? role.Vip + 1 : role.Vip;
        nextLevel.text = nextId.ToString();

        // 需要判断是否满级
        if (role.Vip >= VipConfigProvider.Instance.GetVipConfigCount() - 1)
        {
            NGUITools.SetActive(nextLevelArea, false);
            slider.value = 1.0f;
            ulVipExp.text = role.PaymentRebate.PurchasedDiamonds.ToString() + "/" + role.PaymentRebate.PurchasedDiamonds.ToString();
        }
        else
        {
            NGUITools.SetActive(nextLevelArea, true);

            // 只用把当前的vip经验值，和下一级的 m_DiamondsRequired相减，就能算出来还需要多少。
            int unLockDiamonds = 0;
            unLockDiamonds += VipConfigProvider.Instance.GetVipConfig(role.Vip + 1).m_DiamondsRequired;
            needDiamond.text = (unLockDiamonds - role.PaymentRebate.PurchasedDiamonds).ToString();
            ulVipExp.text = role.PaymentRebate.PurchasedDiamonds.ToString() + "/" + unLockDiamonds.ToString();

            float slidePro = (float)role.PaymentRebate.PurchasedDiamonds / unLockDiamonds;

            slider.value = slidePro;
        }
    }

    private void SetVipInfo(VipConfig vipCf)
    {
        GetVipText(vipCf);

        // 计算奖励
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        int heroId = role.HeroId;

        List<int> itemID = new List<int>();
        List<int> itemNum = new List<int>();

        // Rewards are fetched for the role's hero id into two parallel lists of item ids and
        // counts.
        vipCf.GetRewardItemByHeroId(heroId, ref itemID, ref itemNum);
        InitAwardItem(itemID, itemNum);

        UpdataBtnState();
    }

    private void GetVipText(VipConfig vipCf)
    {
        vipLevel.text = vipCf.m_VipLevel.ToString();

        string str = string.Empty;

        // The description key is chosen by config id 1 to 16; any other id leaves the text empty.
        switch (vipCf.GetId())
        {
            case 1:
                str = Dict.Get("StrDictionary_String_628");
                break;
            case 2:
                str = Dict.Get("StrDictionary_String_629");
                break;
            case 3:
                str = Dict.Get("StrDictionary_String_630");
                break;
            case 4:
                str = Dict.Get("StrDictionary_String_631");
                break;
            case 5:
                str = Dict.Get("StrDictionary_String_632");
                break;
            case 6:
                str = Dict.Get("StrDictionary_String_633");
                break;
            case 7:
                str = Dict.Get("StrDictionary_String_634");
                break;
            case 8:
                str = Dict.Get("StrDictionary_String_635");
                break;
            case 9:
                str = Dict.Get("StrDictionary_String_636");
                break;
            case 10:
                str = Dict.Get("StrDictionary_String_637");
                break;
            case 11:
                str = Dict.Get("StrDictionary_String_638");
                break;
            case 12:
                str = Dict.Get("StrDictionary_String_639");
                break;
            case 13:
                str = Dict.Get("StrDictionary_String_640");
                break;
            case 14:
                str = Dict.Get("StrDictionary_String_641");
                break;
            case 15:
                str = Dict.Get("StrDictionary_String_642");
                break;
            case 16:
                str = Dict.Get("StrDictionary_String_642");
                break;
        }

        // The dictionary text stores line breaks as a backslash followed by n; these are turned
        // into real newlines here.
        vipIntroduce.text = str.Replace("\\n", "\n");
    }
    /// <summary>
    /// 填入文本
    /// </summary>
    /// <param name="vipCf">VipConfig.</param>
    private void InitText(VipConfig vipCf)
    {
        vipLevel.text = vipCf.m_VipLevel.ToString();

        string str = string.Empty;

        int index = 1;
        VipConfig vipCfCur = VipConfigProvider.Instance.GetVipConfig(vipCf.m_VipLevel);
        VipConfig vipCfLast = VipConfigProvider.Instance.GetVipConfig(0);

        if (vipCf.m_VipLevel > 1)
        {
            vipCfCur = VipConfigProvider.Instance.GetVipConfig(vipCf.m_VipLevel - 1);
        }

        // 与前一级的加成相同，加上次级的信息
        if (vipCf.m_VipLevel > 1)
        {
            str += index + "、" + GetStr("StrDictionary_String_615", vipCf.m_VipLevel - 1) + "\n";
            index++;
        }

        // 与0级（最低）的加成比较，加上多出的信息
        if (vipCf.m_Stamina > vipCfLast.m_Stamina)
        {
            str += index + "、" + GetStr("StrDictionary_String_602", vipCf.m_Stamina) + "\n";
            index++;
        }
        if (vipCf.m_BuyGold > vipCfLast.m_BuyGold)
        {
            str += index + "、" + GetStr("StrDictionary_String_603", vipCf.m_BuyGold) + "\n";
            index++;
        }
        if (vipCf.m_PartnerCombatTime > vipCfLast.m_PartnerCombatTime)
        {
            str += index + "、" + GetStr("StrDictionary_String_625", vipCf.m_PartnerCombatTime) + "\n";
            index++;
        }
        if (vipCf.m_TalentCombatTime > vipCfLast.m_TalentCombatTime)
        {
            str += index + "、" + GetStr("StrDictionary_String_626", vipCf.m_TalentCombatTime) + "\n";
            index++;
        }
        if (vipCf.m_PvPTime > vipCfLast.m_PvPTime)
        {
            str += index + "、" + GetStr("StrDictionary_String_606", vipCf.m_PvPTime) + "\n";
            index++;
        }
        if (vipCf.m_EliteTime > vipCfLast.m_EliteTime)
        {
            str += index + "、" + GetStr("StrDictionary_String_607", vipCf.m_EliteTime) + "\n";
            index++;
        }
        if (vipCf.m_RefreshStoreNum > vipCfLast.m_RefreshStoreNum)
        {
            str += index + "、" + GetStr("StrDictionary_String_627", vipCf.m_RefreshStoreNum) + "\n";
            index++;
        }
        if (vipCf.m_IsAddOneTreasureTime == true)
        {
            str += index + "、" + GetStr("StrDictionary_String_616") + "\n";
            index++;
        }
        if (vipCf.m_IsOpenVipStore == true)
        {
            str += index + "、" + GetStr("StrDictionary_String_617") + "\n";
            index++;
        }
        if (vipCf.m_IsOpenVipDraw == true)
        {
            str += index + "、" + GetStr("StrDictionary_String_618") + "\n";
            index++;
        }
        if (vipCf.m_IsOpenVipSweep == true)
        {
            str += index + "、" + GetStr("StrDictionary_String_619") + "\n";
            index++;
        }
        if (vipCf.m_IsOpenVipTenSweep == true)
        {
            str += index + "、" + GetStr("StrDictionary_String_620") + "\n";
            index++;
        }
        vipIntroduce.text = str;
    }


    private string GetStr(string i_chn_desc, int num = -1)
    {
        string temp = string.Empty;
        temp = Dict.Get(i_chn_desc);
        // -1 means no format argument, so a real value of -1 is left unformatted.
        if (num != -1)
        {
            temp = string.Format(temp, num);
        }
        return temp;
    }

    private void InitAwardItem(List<int> idList, List<int> numList)
    {
        // Always fills exactly awardNum slots. Slots past the end of the list and slots whose id
        // is 0 are hidden, and reward items after the third are not shown. numList must be at
        // least as long as idList.
        for (int i = 0; i < awardNum; i++)
        {
            if (i < idList.Count)
            {
                if (idList[i] == 0)
                {
                    NGUITools.SetActive(awardGo[i], false);
                }
                else
                {
                    NGUITools.SetActive(awardGo[i], true);
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, awardGo[i], idList[i], numList[i]);
                    MailAward ItemCell = awardGo[i].GetComponent<MailAward>();
                    if (ItemCell != null)
                    {
                        ItemCell.InitInfo(idList[i]);
                    }
                }
            }
            else
            {
                NGUITools.SetActive(awardGo[i], false);
            }
        }
    }

    private void GetRewardVip(int level)
    {
        VipConfig vipCf = VipConfigProvider.Instance.GetVipConfig(level);
        List<int> itemID = new List<int>();
        List<int> itemNum = new List<int>();

        // 计算奖励
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        int heroId = role.HeroId;

        vipCf.GetRewardItemByHeroId(heroId, ref itemID, ref itemNum);

        // Shows one tip per item as "name*count"; the loop stops at the first id with no item
        // config, so the items after it get no tip. Example: two known items with counts 2 and 1
        // give two tips.
        for (int i = 0; i < itemID.Count; i++)
        {
            string str = string.Empty;
            ItemConfig item = ItemConfigProvider.Instance.GetItemConfig(itemID[i]);
            if (item == null)
            {
                return;
            }
            str = Dict.Get(item.m_ItemName) + "*" + itemNum[i];
            SendScreeTipCenter("StrDictionary_String_622", str);
        }
    }

    private void UpdataBtnState()
    {
        // Three states. A claimed level gets a fixed label and a grayed, disabled button.
        // Otherwise the button stays usable, with one label when the level is not yet reached and
        // another when it can be claimed.
        if (hasAward)
        {
            btnLabel.text = Dict.Get("StrDictionary_String_610");
            UnlockBtn(btnRecharge, false);
        }
        else
        {
            UnlockBtn(btnRecharge, true);
            if (!canAward)
            {
                btnLabel.text = Dict.Get("StrDictionary_String_478");
            }
            else
            {
                btnLabel.text = Dict.Get("StrDictionary_String_595");
            }
        }
    }

    private void UnlockBtn(UIButton btn, bool i_lock)
    {
        // Passing true enables the button component and its BoxCollider and restores ableColor;
        // passing false disables both and grays the widget. The button object needs both
        // BoxCollider and UISprite components.
        UIWidget uw = btn.gameObject.GetComponent<UIWidget>();
        btn.enabled = i_lock;
        btn.gameObject.GetComponent<BoxCollider>().enabled = i_lock;
        if (i_lock)
        {
            btn.gameObject.GetComponent<UISprite>().color = ableColor;
            btn.defaultColor = ableColor;
        }
        else
        {
            if (uw != null)
                uw.SetGray(true);
        }
    }
    public void BtnRecharge()
    {
        // A level not yet reached sends the player toward recharge; otherwise a claim for
        // m_curVipLevel is sent to the logic side.
        if (!canAward)
        {
            LogicForGfxThread.EventForGfx.Publish("firstpay_to_recharge", "recharge");
        }
        else
        {
            LogicForGfxThread.PublishLogicEvent("ge_gain_vip_reward", "vip",m_curVipLevel);
        }

        // A claim marks the reward as taken right away, before the server reply. The result handler later
        // recomputes hasAward for the claimed level.
        if (canAward) hasAward = true;
        UpdataBtnState();
    }

    private void ClearBtnSelectState(int level)
    {
        // Every tab must carry a VipItem; tabs whose level matches are marked selected and all
        // others are cleared.
        for (int i = 0; i < vipItemList.Count; i++)
        {
            VipItem item = vipItemList[i].GetComponent<VipItem>();
            if (item.vipLevel != level)
            {
                item.SelectTheItem(false);
            }
            else
            {
                item.SelectTheItem(true);
            }
        }
    }
}
