/*
 * Builds the recharge-activity panel. On wake it groups the role's announced payment-rebate
 * configs and the daily first-pay configs by their Group value, and adds one ActivityItem button
 * under the grid for each group. A click event, or enabling the panel, calls SelectTheActivity.
 * That highlights the matching button and shows one of two views: the normal panel, filled from
 * the chosen group through m_view and the role's paid-diamond total, or the daily panel, handed
 * the chosen daily group. The groupId it receives is used as a position in the grouped lists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MitaTec;

public class ActivityRechargePanel : UIBase 
{
    public GameObject goPanelNormal;
    public GameObject goPanelDaily;
    public UILabel title;
    public UILabel time;
    public UILabel contain;
    public UILabel hasRecharge;
    public UIGrid grid;

    private RoleInfo role;

    /// <summary>
    /// One inner list per distinct Group, in the order each Group first appears in the announced
    /// data; entries inside keep source order. Every inner list holds at least one entry, because a
    /// list is only created just before an entry is added to it.
    /// </summary>
    private List<List<PaymentRebateConfig>> activityDataList = new List<List<PaymentRebateConfig>>();
    private List<List<EverydayFirstPayConfig>> activityDailyList = new List<List<EverydayFirstPayConfig>>();
    private List<GameObject> itemList = new List<GameObject>();

    public PaymentRebateView m_view;
    private int hasRechargeNum = 0;

    /// <summary>
    /// Distinct Group values of the rebate data in first-seen order; position k here always pairs
    /// with activityDataList[k].
    /// </summary>
    List<int> groupList = new List<int>();
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();

            activityDataList.Clear();
            groupList.Clear();

            role = LobbyClient.Instance.CurrentRole;
            List<PaymentRebateConfig> rebateDats = role.PaymentRebate.GetNeedAnnouncedData();
            // Set to the list of the entry's Group, so entries join the list for their Group.
            int index = -1;
            for (int i = 0; i < rebateDats.Count; i++)
            {
                if (!groupList.Contains(rebateDats[i].Group))
                {
                    groupList.Add(rebateDats[i].Group);
                    activityDataList.Add(new List<PaymentRebateConfig>());
                }
                // Example: Groups 3, 5, 3 give groupList [3, 5]; the third entry finds index 0 and
                // joins activityDataList[0], which then holds the first and third entries.
                index = groupList.IndexOf(rebateDats[i].Group);

                // Entries of one Group land together even if they are not adjacent in the source list.
                if (activityDataList.Count > index && index >= 0)
                    activityDataList[index].Add(rebateDats[i]);
            }

            InitVipItem();

            //今日重储
            List<int> groupListDaily = new List<int>();
            List<EverydayFirstPayConfig> everydayFirstPay = role.EveryDayFirstPayActivity.ConfigList;
            for (int i = 0; i < everydayFirstPay.Count; i++)
            {
                if (!groupListDaily.Contains(everydayFirstPay[i].Group))
                {
                    groupListDaily.Add(everydayFirstPay[i].Group);
                    activityDailyList.Add(new List<EverydayFirstPayConfig>());
                }
                index = groupListDaily.IndexOf(everydayFirstPay[i].Group);
                if (activityDailyList.Count > index && index >= 0)
                    activityDailyList[index].Add(everydayFirstPay[i]);
            }
            InitDailyItem();
        }
        catch (System.Exception e)
        {
            // A failure anywhere in setup is logged and swallowed, so the panel keeps whatever
            // groups and buttons were built before it.
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }
    protected override void OnEnableImpl()
    {
        // Selects the first button in itemList order whose m_GroupId is 0; normal buttons are
        // added first, so a normal one wins over a daily one, and nothing is selected when none
        // matches.
        for (int i = 0; i < itemList.Count; i++)
        {
            ActivityItem temp = itemList[i].GetComponent<ActivityItem>();
            if (temp != null && temp.m_GroupId == 0)
            {
                SelectTheActivity(0, temp.Type);
                break;
            }
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }
    private void AddSubscribe()
    {
        object ret = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }

        ret = LogicForGfxThread.EventForGfx.Subscribe<int, ActivityRechargeType>("click_activity_recharge", "recharge", SelectTheActivity);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }
    }

    /// <summary>
    /// The highlight is updated before the content. For Normal, groupId must be a valid position in
    /// activityDataList. For Daily, a position beyond activityDailyList still switches to the daily
    /// panel but leaves it unfilled. Both panel roots must be assigned for either one to be
    /// toggled.
    /// </summary>
    private void SelectTheActivity(int groupId, ActivityRechargeType type)
    {
        ClearBtnSelectState(groupId, type);
        
        switch (type)
        {
            case ActivityRechargeType.Normal:
                if (goPanelDaily != null && goPanelNormal != null)
                {
                    NGUITools.SetActive(goPanelNormal, true);
                    NGUITools.SetActive(goPanelDaily, false);
                }
                SetActivityInfo(groupId);
                break;
            case ActivityRechargeType.Daily:
                if (goPanelDaily != null && goPanelNormal != null)
                {
                    NGUITools.SetActive(goPanelNormal, false);
                    NGUITools.SetActive(goPanelDaily, true);
                    ActivityRechargePanel2 panel = goPanelDaily.GetComponent<ActivityRechargePanel2>();
                    if (panel != null)
                        if (groupId < activityDailyList.Count)
                            panel.InitData(activityDailyList[groupId]);
                }
                break;
        }
    }

    private void SetActivityInfo(int groupId)
    {
        // The group's first entry supplies the title, the two times passed to string 599, and the
        // Id used below for the paid total.
        PaymentRebateConfig tempConfig = activityDataList[groupId][0];

        title.text = tempConfig.Describe;
        time.text = GetStr("StrDictionary_String_599", tempConfig.StartTime, tempConfig.EndTime);

        //列表
        m_view.m_itemDataList.Clear();
        for (int i = 0; i < activityDataList[groupId].Count; i++)
        {
            m_view.m_itemDataList.Add(activityDataList[groupId][i]);
        }
        m_view.InitItemList();

        // The paid total is looked up by the first entry's Id only, so the whole group shows one
        // shared amount.
        hasRechargeNum = role.PaymentRebate.GetPayedDiamond(activityDataList[groupId][0].Id);
        hasRecharge.text = GetStr("StrDictionary_String_601", hasRechargeNum);
    }
    /// <summary>
    /// Joins one config's rewards into text: a leading '、' plus string 600 when TotalDiamond is
    /// positive, then diamond, gold and experience amounts each followed by its unit string, then
    /// items. A comma follows an amount only if a later part exists. Example: Diamond 100, Gold 0,
    /// Exp 50 and no items give 100+unit612+, then 50+unit614.
    /// </summary>
    private string GetGroupContain(PaymentRebateConfig cf)
    {
        string s = string.Empty;
        
        //累计充值获取钻石
        if (cf.TotalDiamond > 0)
        {
            s += "、" + GetStr("StrDictionary_String_600",cf.TotalDiamond);
        }

        //充值一次性获得奖励
        if (cf.Diamond > 0)
        {
            if (cf.Gold > 0 || cf.Exp > 0 || cf.ItemCount > 0)
                s = s + cf.Diamond + GetStr("StrDictionary_String_612") + ",";
            else
                s = s + cf.Diamond + GetStr("StrDictionary_String_612");
        }
        if (cf.Gold > 0)
        {
            if (cf.Exp > 0 || cf.ItemCount > 0)
                s = s + cf.Gold + GetStr("StrDictionary_String_613") + ",";
            else
                s = s + cf.Gold + GetStr("StrDictionary_String_613");
        }
        if (cf.Exp > 0)
        {
            if (cf.ItemCount > 0)
                s = s + cf.Exp + GetStr("StrDictionary_String_614") + ",";
            else
                s = s + cf.Exp + GetStr("StrDictionary_String_614");
        }
        // Ids and counts are read at the same position up to ItemCount; items without a config are
        // skipped, and only position 0 is written without a leading comma.
        for (int i = 0; i < cf.ItemCount; ++i)
        {
            ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(cf.ItemIdList[i]);
            if (itemConfig == null)
            {
                continue;
            }

            if (i == 0)
            {
                string str = DFMItemIconUtils.Instance.GetStrByColor(itemConfig.m_PropertyRank, Dict.Get(itemConfig.m_ItemName));
                s = s + str + "*" + cf.ItemNumList[i];
            }
            else
            {
                string str = DFMItemIconUtils.Instance.GetStrByColor(itemConfig.m_PropertyRank, Dict.Get(itemConfig.m_ItemName));
                s = s + "," + str + "*" + cf.ItemNumList[i];
            }
        }
        return s;
    }
    /// <summary>
    /// Looks the key up in Dict and formats it; with no extra arguments args is an empty array, so
    /// the text still passes through string.Format.
    /// </summary>
    private string GetStr(string i_chn_desc, params object[] args)
    {
        string str = string.Empty;

        str = Dict.Get(i_chn_desc);
        if (args != null)
        {
            str = string.Format(str, args);
        }
        return str;
    }
    /// <summary>
    /// Buttons whose m_GroupId and Type both match are selected and every other is deselected; Type
    /// is checked because normal and daily buttons are compared by the same groupId value.
    /// </summary>
    private void ClearBtnSelectState(int groupId,ActivityRechargeType type)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            ActivityItem temp = itemList[i].GetComponent<ActivityItem>();
            if (temp != null && temp.m_GroupId == groupId && temp.Type == type)
                temp.SelectTheItem(true);
            else
                temp.SelectTheItem(false);
        }
    }
    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    { }
    
    /// <summary>
    /// One normal button per rebate group, given its list position and the Group of its first
    /// entry; the grid is laid out only after these are added.
    /// </summary>
    private void InitVipItem()
    {
        for (int i = 0; i < activityDataList.Count; i++)
        {
            AddItem(i, activityDataList[i][0].Group,ActivityRechargeType.Normal);
        }
       GridSortGod();
    }
    private void InitDailyItem()
    {
        for (int i = 0; i < activityDailyList.Count; i++)
        {
            AddItem(i, activityDailyList[i][0].Group, ActivityRechargeType.Daily);
        }
    }
    /// <summary>
    /// Clones the shared ActivityItem prefab under the grid and records it in itemList even when
    /// the component is missing, so itemList matches the grid's children.
    /// </summary>
    private void AddItem(int index,int groupid,ActivityRechargeType type)
    {
        GameObject prefabItem = null;
        prefabItem = ResourceSystem.GetSharedResource("UI/Recharge/ActivityItem") as GameObject;

        prefabItem = NGUITools.AddChild(grid.gameObject, prefabItem);
        ActivityItem activityscriExe = prefabItem.GetComponent<ActivityItem>();
        if (activityscriExe != null)
        {
            activityscriExe.InitItem(index, groupid,type);
        }
        itemList.Add(prefabItem);
    }
    private PaymentRebateConfig GetPaymentRebateConfig(int id)
    {
        PaymentRebateConfig target = null;
        List<PaymentRebateConfig> paymentRebateConfigs = PaymentRebateConfigProvider.Instance.PaymentRebateConfigMgr.GetData();
        for (int i = 0; i < paymentRebateConfigs.Count; ++i )
        {
            if(paymentRebateConfigs[i].Id == id)
            {
                target = paymentRebateConfigs[i];
                break;
            }

        }
        return target;
    }
    private void GridSortGod()
    {
        if (grid != null)
        {
            UIGrid girdSort = grid.GetComponent<UIGrid>();
            if (girdSort != null)
            {
                girdSort.repositionNow = true;
                grid.Reposition();
            }
        }
    }
    public void RechargeButton()
    {
        LogicForGfxThread.EventForGfx.Publish("firstpay_to_recharge" ,"recharge");
    }
}
