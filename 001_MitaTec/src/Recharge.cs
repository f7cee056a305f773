/*
 * Drives the recharge window's five tab buttons and panels and holds the goods list from the
 * payment service. Awake subscribes to events, hides tabs ruled out by the UI mask or role state,
 * and requests the goods list. The reply comes back as ge_on_goodlist_result, is parsed into the
 * static yueKaList that RechargeItem reads when buying, and then ge_refresh_panel is published.
 * Start wires each button to OnButtonClick, which hides all panels, shows the one named by the
 * button and highlights that button; OpenType and firstpay_to_recharge reuse that path, while tip
 * markers on tabs follow state-change events.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using UnityEngine;
using LitJson;
using MitaTec;

/// <summary>
/// One goods entry parsed from the goods-list reply; goodsRegisterId is matched against
/// PaymentConfig.RegisterId when buying.
/// </summary>
public class RechargeDataJson
{
    public string goodsDescribe;
    public string goodsIcon;
    public int goodsId;
    public string goodsName;
    public int goodsNumber;
    public string goodsRegisterId;
    public float price;
    public int type;
}

public class Recharge : UIBase
{
    /// <summary>
    /// Code reads indices 0 to 4 directly, so the inspector array must keep five entries.
    /// </summary>
    private const int c_ButtonNumber = 5;
    public GameObject[] buttons = new GameObject[c_ButtonNumber];
    public RechargePanel rechargePanel;
    public VipPanel vipPanel;
    public ActivityRechargePanel activityRechargePanel;
    public FirstPayPanel firstPayPanel;
    public GameObject GrowthFundPanel;
    private bool hasAwarded = false; //首充活动是否已经领奖
    public UIGrid m_grid;
    public UILabel tips;

    /// <summary>
    /// Static and shared: it is cleared and refilled on each goods-list reply and read by
    /// RechargeItem.OnClick, so it holds only the latest reply's entries and stays empty until one
    /// arrives.
    /// </summary>
    public static List<RechargeDataJson> yueKaList = new List<RechargeDataJson>();
    public void AddMoney()
    {
        UIManager.Instance.ShowWindowByName("GoldBuy");
    }
    public void AddDiamond()
    {

    }
    public void CloseBtn()
    {
        UIManager.Instance.HideWindowByName("Recharge");
    }

    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
            RoleInfo info = LobbyClient.Instance.CurrentRole;
            // When the recharge mask is on, tabs 0, 3 and 4 are hidden and the role-based checks
            // are skipped.
            if (DFMUtils.Instance.CheckMaskUi(UIMaskType.RechargeButton))
            {
                NGUITools.SetActive(buttons[0], false);
                NGUITools.SetActive(buttons[3], false);
                NGUITools.SetActive(buttons[4], false);
            }
            else
            {
                //如果已领取 将首冲按钮屏蔽
                if (info.PaymentRebate.IsRewardedFirstBuy)
                {
                    this.hasAwarded = true;
                    NGUITools.SetActive(buttons[0], false);
                }
                else
                {
                    this.hasAwarded = false;
                }

                //如果当前无活动 活动按钮需要屏蔽
                var needAnnounceData = info.PaymentRebate.GetNeedAnnouncedData();
                var todayActivityInfo = info.EveryDayFirstPayActivity.ConfigList;
                // The activity tab stays only when there is rebate data to announce or a daily
                // first-pay activity configured.
                if (needAnnounceData.Count <= 0 && todayActivityInfo.Count <= 0)
                {
                    NGUITools.SetActive(buttons[3], false);
                }
            }
            // Asks the grid to lay out again, closing the gaps left by hidden tabs.
            m_grid.repositionNow = true;

            // The reply is asynchronous and comes back through OnGoodListResult.
            PRIBEVIAConnector.ReqPaymentGoodsList();
            //刷新说明文字
            if (tips != null)
                tips.text = Dict.Format("RechageDiamondApplicationDescription");
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void AddSubscribe()
    {
        // Each non-null handle goes into m_EventList; the ge_ui_unsubscribe event lets these
        // subscriptions be dropped before destruction as well.
        object handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", this.UnSubscribe);
        if (handle != null) m_EventList.Add(handle);
        handle = LogicForGfxThread.EventForGfx.Subscribe("firstpay_to_recharge", "recharge", this.FirstPayToRecharge);
        if (handle != null) m_EventList.Add(handle);
        handle = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_on_goodlist_result", "recharge", this.OnGoodListResult);
        if (handle != null) m_EventList.Add(handle);
        handle = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_ui_new_state_change", "ui", this.OnNewTipStateChange); 
        if (handle != null) m_EventList.Add(handle);
        handle = LogicForGfxThread.EventForGfx.Subscribe<SystemNewTipType, bool>("ge_Rechagetip_state_change", "ui", this.OnSystemNewTipStateChange);
        if (handle != null) m_EventList.Add(handle);
    }

    protected override void StartImpl()
    {
        try
        {
            ButtonAddClick();
            // Sets the growth tab's tip marker once at start; after that it changes only on
            // events.
            this.OnNewTipStateChange("Entrance-Recharge");

            UISystemTip.CheckRechargePanel(false);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
    }

    void FirstPayToRecharge()
    {
        try
        {
            // buttons[1] is the same tab that OpenType uses for Recharge_t.
            OnButtonClick(buttons[1]);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void OnGoodListResult(string json)
    {

        // Cleared before parsing, so a reply that fails partway leaves only the entries parsed
        // before the exception, and ge_refresh_panel is not published.
        yueKaList.Clear();
        try
        {

            LogicForGfxThread.LogicLog("OnGoodListResult:{0}", json);
            JsonData data = JsonMapper.ToObject(json);
            int ret = (int)data["state_code"];
            string goodList = (string)data["data"];
            // The data field is a string holding objects; the lazy pattern takes each run from an
            // opening brace to the first closing brace, so entries must not contain nested
            // objects. Example: "[{a},{b}]" yields "{a}" and "{b}".
            Regex regex = new Regex(@"({(.+?)})");
            Match match = regex.Match(goodList);
            MatchCollection mc = regex.Matches(goodList);
            for (int i = 0; i < mc.Count; i++)
            {
                JsonData tempData = JsonMapper.ToObject(mc[i].Value);
                RechargeDataJson rdj = new RechargeDataJson();
                rdj.goodsDescribe = (string)tempData["goodsDescribe"];
                rdj.goodsIcon = (string)tempData["goodsIcon"];
                // These numeric fields arrive as strings and are parsed; a non-numeric value
                // throws and ends the loop, while type is read directly as a JSON integer.
                rdj.goodsId = Int32.Parse((string)tempData["goodsId"]);
                rdj.goodsName = (string)tempData["goodsName"];
                rdj.goodsNumber = Int32.Parse((string)tempData["goodsNumber"]);
                rdj.goodsRegisterId = (string)tempData["goodsRegisterId"];
                rdj.price = float.Parse((string)tempData["goodsPrice"]);
                rdj.type = (int)tempData["type"];
                yueKaList.Add(rdj);
            }
            LogicForGfxThread.EventForGfx.Publish("ge_refresh_panel", "ui");
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("OnGoodListResult Exception " + ex.Message + " " + ex.StackTrace);
        }
    }
    
    //double化
    internal static float ToDouble(JsonData data)
    {
        // Returns a float: JSON numbers, booleans (true 1, false 0) and numeric strings are
        // converted, and null or any other kind gives 0. A non-numeric string throws
        // FormatException from float.Parse.
        if (data == null)
        {
            return 0.0f;
        }
        float ret = 0.0f;
        if (data.IsInt)
        {
            ret = (int)data;
        }
        else if (data.IsLong)
        {
            // Large longs lose precision in the float, e.g. 16777217 becomes 16777216.
            ret = (long)data;
        }
        else if (data.IsDouble )
        {
            ret = (float)(double)data;
        }
        else if (data.IsBoolean)
        {
            ret = (bool)data ? 1 : 0;
        }
        else if (data.IsString )
        {
            ret = float.Parse((string)data);
        }
        return ret;
    }

    private void ButtonAddClick()
    {
        //Button ClickEvent
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                // Uses +=, so running this twice would make each click fire twice; it runs once,
                // from Start.
                UIEventListener.Get(buttons[i]).onClick += OnButtonClick;
            }
        }
    }

    public void OnButtonClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        
        // Every panel is hidden first, so a button whose name matches no case leaves all panels
        // hidden but still gets the highlight.
        AllPanelUnactive();

        // Panels are chosen by the clicked GameObject's name, not by its index in buttons, so
        // renaming a button breaks its tab.
        switch (go.name)
        {
            case "1Recharge":
                {
                    SetPanelActive(rechargePanel.gameObject);
                    break;
                }
            case "2VIP":
                {
                    SetPanelActive(vipPanel.gameObject);
                    break;
                }
            case "3FirstRecharge":
                {
                    SetPanelActive(firstPayPanel.gameObject);
                    break;
                }
            case "4activity":
                {
                    SetPanelActive(activityRechargePanel.gameObject);
                    break;
                }
            case "5grow":
                {
                    SetPanelActive(GrowthFundPanel);
                    break;
                }
        }
        RefreshButtonState(go);
    }

    void AllPanelUnactive()
    {
        NGUITools.SetActive(rechargePanel.gameObject, false);
        NGUITools.SetActive(vipPanel.gameObject, false);
        NGUITools.SetActive(activityRechargePanel.gameObject, false);
        NGUITools.SetActive(firstPayPanel.gameObject, false);
        NGUITools.SetActive(GrowthFundPanel, false);
    }

    void SetPanelActive(GameObject panel)
    {
        NGUITools.SetActive(panel.gameObject, true);
    }

    void SetButtonBg(GameObject button, bool click)
    {
        Transform tran = button.transform.Find("chose");
        if (tran != null)
        {
            //变换显示按钮状态
            NGUITools.SetActive(tran.gameObject, click);
        }
    }

    void RefreshButtonState(GameObject button)
    {
        // Compares by reference: only the clicked button's "chose" child is shown, and buttons
        // without that child are left as they are.
        for (int i = 0; i < buttons.Length; i++)
        {
            if (button == buttons[i])
            {
                SetButtonBg(buttons[i], true);
            }
            else
            {
                SetButtonBg(buttons[i], false);
            }
        }
    }

    public void OpenType(RechargeOpenType type)
    {
        // Maps open types to fixed button indices, and any type not listed changes nothing.
        // FirstPay_t clicks buttons[0] even when Awake hid it, and the panel switch still happens.
        switch (type)
        {
            case RechargeOpenType.Recharge_t:
                {
                    OnButtonClick(buttons[1]);
                    break;
                }
            case RechargeOpenType.Vip_t:
                {
                    OnButtonClick(buttons[2]);
                    break;
                }
            case RechargeOpenType.Activity_t:
                {
                    OnButtonClick(buttons[3]);
                    break;
                }
            case RechargeOpenType.FirstPay_t:
                {
                    OnButtonClick(buttons[0]);
                    break;
                }
        }
    }

    #region Sign显示管理
    private void OnNewTipStateChange(string modul)
    {
        // Other module names are ignored. The growth tab's Tip child shows when the role has a
        // growth-fund reward available at its current level, and it is hidden when there is no
        // role.
        if (modul == "Entrance-Recharge")
        {
            bool isHaveNewTip = false;
            RoleInfo info = LobbyClient.Instance.CurrentRole;
            if (info != null)
            {
                isHaveNewTip = info.GrowthFundInfo.IsHaveAvailableGrowthFun(info.Level);
            }
            // The loop stops at the first "5grow" button that has a Tip child.
            for (int i = 0; i < this.buttons.Length; i++)
            {
                if (this.buttons[i] != null)
                {
                    if (this.buttons[i].name == "5grow")
                    {
                        Transform tran = this.buttons[i].transform.Find("Tip");
                        if (tran != null)
                        {
                            NGUITools.SetActive(tran.gameObject, isHaveNewTip);
                            break;
                        }
                    }
                }
            }
        }
    }

    private void OnSystemNewTipStateChange(SystemNewTipType type, bool isShow)
    {
        string targetName = string.Empty;
        // Only the first-recharge and VIP tip types name a tab; any other type leaves the name
        // empty, so no named button matches.
        switch (type)
        {
            case SystemNewTipType.RechargePanel:
                {
                    targetName = "3FirstRecharge";
                    break;
                }
            case SystemNewTipType.RechargeVipPanel:
                {
                    targetName = "2VIP";
                    break;
                }
        }
        int i;
        for (i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                if (buttons[i].name == targetName)
                {
                    Transform tran = buttons[i].transform.Find("Tip");
                    if (tran != null)
                    {
                        NGUITools.SetActive(tran.gameObject, isShow);
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
