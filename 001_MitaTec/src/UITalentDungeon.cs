/*
 * Runs the talent dungeon screen. On start it either asks the logic thread for a new set of target
 * groups, or draws the targets, remaining fights and query cost from the role's cached
 * TalentDungeon data. After a win in the dungeon scene it can also show a reward panel once.
 * Requests go out through LogicForGfxThread.PublishLogicEvent with a "wait_operation_result"
 * overlay, and results come back through three int events subscribed in AwakeImpl. Their handlers
 * publish "operation_result", then either refresh labels or turn the error code into a dictionary
 * key for a dialog. StartImpl fills m_MaxQueryCount and m_MaxBuyCount, which later gate
 * QueryNextGroup and the buy flow, and OnDestroyImpl releases the subscriptions.
 */
using MitaTec;
using MitaTec.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 天赋副本界面
/// </summary>
public class UITalentDungeon : UIBase
{
    /// <summary>
    /// Number of target slots; it sizes TargetsInfoUI and caps how many MatchGroup entries are
    /// drawn.
    /// </summary>
    private const int c_TargetInfoCount = 3;                //目标界面数

    public UILabel FightCountLabel;                         //挑战次数
    public UILabel QueryCostLabel;                          //查询消费
    public UnityEngine.GameObject GotItemPanel;             //获得物品界面
    public UnityEngine.GameObject GotItemShowObj;           //获得物品图标对象
    public UILabel ItemNameLabel;                           //获得物品显示
    /// <summary>
    /// Static, so it is shared by every instance and outlives the window. StartImpl sets it when
    /// the reward panel shows, and only a successful start-challenge result clears it, so each win
    /// shows its reward once.
    /// </summary>
    public static bool IsSuccessItemShowed = false;         //成功道具是否已经显示过


    private int m_NextQueryCost;                            //下次查找组队消耗
    private int m_MaxQueryCount;                            //查询最大次数
    private int m_MaxBuyCount;                              //购买挑战次数上限
    /// <summary>
    /// Gold price of the purchase offered in the open dialog; ShowBuyCountDialog sets it and
    /// OnBuyFightCountConfirm compares it with GoldTotal.
    /// </summary>
    private int m_CurBuyCountCost;                          //本次购买挑战次数消耗
    /// <summary>
    /// Remembers which kind of query was last sent, so OnReQuery can resend the same request.
    /// </summary>
    private bool m_IsNext;                                  //是否查找下一组
    /// <summary>
    /// Every element must be assigned before AwakeImpl runs; a null slot makes the loop there
    /// throw, and the catch only logs it.
    /// </summary>
    public UITDTargetInfo[] TargetsInfoUI = new UITDTargetInfo[UITalentDungeon.c_TargetInfoCount];           //目标信息界面


    #region 重载方法

    /// <summary>
    /// 在窗口创建后马上初始化相关数据
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            object handle;
            // Each handle is stored in m_EventList so OnDestroyImpl can unsubscribe it; a null
            // handle is not stored.
            handle = LogicForGfxThread.EventForGfx.Subscribe<int>("TDQueryResultEvent", "LogicOnly", HandleQueryMatchGroupResult);
            if (handle != null) m_EventList.Add(handle);

            handle = LogicForGfxThread.EventForGfx.Subscribe<int>("TDStartChallengeFailed", "LogicOnly", HandleStartTDChallengeResult);
            if (handle != null) m_EventList.Add(handle);

            handle = LogicForGfxThread.EventForGfx.Subscribe<int>("BuyTDFightCountResultEvent", "LogicOnly", HandleBuyFightCountResult);
            if (handle != null) m_EventList.Add(handle);

            // Runs after the subscriptions, so an exception here is logged but the handlers stay
            // registered.
            for (int i = 0; i < c_TargetInfoCount; i++)
            {
                TargetsInfoUI[i].SetUITalentDungeon(this);
            }
        }
        catch (Exception _e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", _e.Message, _e.StackTrace);
        }
    }

    /// <summary>
    /// 当窗口销毁前对资源进行释放
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            // Every stored handle is unsubscribed before the list is cleared, so no handler runs
            // against the destroyed window.
            for (int i = 0; i < m_EventList.Count; ++i)
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(m_EventList[i]);
            }
            m_EventList.Clear();
        }
        catch (Exception _e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", _e.Message, _e.StackTrace);
        }
    }

    /// <summary>
    /// 在Awake后马上触发该函数
    /// </summary>
    protected override void StartImpl()
    {
        try
        {
            RoleInfo local = MitaTec.LobbyClient.Instance.CurrentRole;
            if (null != local)
            {
                // The query limit is read from config, while the buy limit is computed from the
                // role's VIP level and the price table.
                m_MaxQueryCount = local.TalentDungeon.BaseConfig.QueryMaxCount;
                m_MaxBuyCount = this.GetMaxBuyCount();
            }

            // With no role, or when the dungeon data needs a refresh, a fresh (non-next) query is
            // sent and drawing waits for HandleQueryMatchGroupResult; otherwise cached data is
            // drawn immediately.
            if (local == null || local.TalentDungeon.IsNeedQueryInfo())
            {
                this.QueryGroup(false);
            }
            else
            {
                TalentDungeon dungeon = MitaTec.LobbyClient.Instance.CurrentRole.TalentDungeon;
                this.ShowTargetInfos(dungeon);
                this.ShowFightCount(dungeon);
                this.ShowQueryCost(dungeon);
                // The reward shows only if the previous scene was the talent dungeon, the last
                // result was a win, and it has not already been shown since the last successful
                // start.
                if (IsChallengeSucces() && !IsSuccessItemShowed)
                {
                    IsSuccessItemShowed = true;
                    int dropid = GetChallengeDropId();
                    // GetChallengeDropId returns -1 when no role is loaded, and that case shows
                    // nothing.
                    if (dropid >= 0)
                    {
                        ItemDropConfig conf = ItemDropConfigProvider.Instance.GetItemDropConfig(dropid);
                        if(null != conf)
                        {
                            this.ShowGotItem(conf.ItemId,conf.ItemNum);
                        }
                    }
                }
            }
        }
        catch (System.Exception _e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", _e.Message, _e.StackTrace);
        }
    }

    /// <summary>
    /// 显示规则帮助界面
    /// </summary>
    public void OnShowRule()
    {

        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject uiObj = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
        if (uiObj != null)
        {
            TrialRuleIntro trial_Rule_Intro = uiObj.GetComponent<TrialRuleIntro>();
            if (trial_Rule_Intro != null)
            {
                trial_Rule_Intro.UpdateData(MatchSceneEnum.EMATCH_TYPE_TalentDungeon);
            }
        }
    }

    /// <summary>
    /// 隐藏获得物品界面
    /// </summary>
    public void HideGotItemPanel()
    {
        if (GotItemPanel != null)
        {
            GotItemPanel.SetActive(false);
            // Closing the reward panel also sends a fresh (non-next) query, so the target slots
            // are redrawn.
            this.QueryGroup(false);
        }
    }

    private void ShowGotItem(int itemid, int num)
    {
        ItemConfig itemInfo = ItemConfigProvider.Instance.GetItemConfig(itemid);
        if (GotItemPanel != null)
        {
            GotItemPanel.SetActive(true);

            // Counts of one or less are passed as -1; for example num 3 passes 3 and num 1 passes
            // -1.
            int displayNum = -1;

            if (num > 1)
            {
                displayNum = num;
            }

            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, GotItemShowObj, itemid, displayNum);

            if (itemInfo != null && ItemNameLabel != null)
            {
                ItemNameLabel.text = Dict.Get(itemInfo.m_ItemName);
            }
        }

    }

    /// <summary>
    /// Combines the previous scene type with the role's last challenge result; with no role or no
    /// stored result it returns false.
    /// </summary>
    private bool IsChallengeSucces()
    {
        RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == curRole) return false;

        if (UIDataCache.Instance.prevSceneType == SceneSubTypeEnum.SST_TalentDungeon &&
            null != curRole.TalentDungeon.LastChallengeResult &&
            curRole.TalentDungeon.LastChallengeResult.IsChallengerSuccess)
        {
            return true;
        }
        return false;
    }

    private int GetChallengeDropId()
    {
        RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null != curRole)
        {
            return curRole.TalentDungeon.ChallengeDropId;
        }
        return -1;
    }

    /// <summary>
    /// 更新场景中需要及时更新的信息
    /// </summary>
    protected override void UpdateImpl()
    {
    }

    #endregion

    #region BuyFightCount

    /// <summary>
    /// 是否可以购买挑战次数
    /// </summary>
    public bool CanBuyFightCount()
    {
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;

        // m_MaxBuyCount stays 0 until StartImpl computes it with a role present, so before that
        // every purchase is refused.
        if (null != role && role.TalentDungeon.BuyFightCount < m_MaxBuyCount)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 购买挑战次数
    /// </summary>
    public void BuyFightCount()
    {
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null && role.TalentDungeon.BuyFightCount < this.m_MaxBuyCount)
        {
            // Config entries are numbered from 1, so the next purchase is BuyFightCount + 1; after
            // two purchases, entry 3 is priced.
            this.ShowBuyCountDialog(role.TalentDungeon.BuyFightCount + 1);
        }
        else
        {
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_1021");
        }
    }

    /// <summary>
    /// 显示购买挑战次数对话框
    /// </summary>
    private void ShowBuyCountDialog(int buy_count)
    {
        BuyFightCountConfig config = BuyFightCountConfigProvider.Instance.GetBuyFightCountConfig(buy_count);
        if (config != null)
        {
            m_CurBuyCountCost = config.CostGold;
            // The format arguments are the cost, the purchases already made (buy_count - 1) and
            // the limit. The dictionary text stores line breaks as a literal backslash-n, which
            // the next line turns into real newlines.
            string message = string.Format(Dict.Get("StrDictionary_String_1020"), config.CostGold, buy_count - 1, m_MaxBuyCount);
            message = message.Replace("\\n", "\n");
            string str2 = Dict.Get("StrDictionary_String_10");
            string str3 = Dict.Get("StrDictionary_String_5");
            // The dialog calls this action with the index of the pressed button.
            var _action = new MyAction<int>(this.OnBuyFightCountConfirm);
            LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", new object[] { message, null, str3, str2, _action, false });
        }
    }

    /// <summary>
    /// 挑战次数购买确定回调
    /// </summary>
    private void OnBuyFightCountConfirm(int button)
    {
        // Only button 1 starts a purchase; any other button just closes the dialog.
        if (button == 1)
        {
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            // Gold is checked on the client before the request goes to the logic thread; the
            // server's answer arrives in HandleBuyFightCountResult.
            if (role != null && role.GoldTotal >= this.m_CurBuyCountCost)
            {
                // Unlike QueryGroup, this wait overlay gets no retry or failure actions.
                LogicForGfxThread.EventForGfx.Publish("wait_operation_result", "ui",new object[] { null, 10, null });
                LogicForGfxThread.PublishLogicEvent("buy_fight_count", "talentdungeon");
            }
            else
            {
                DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_107");
            }
        }
    }

    /// <summary>
    /// 获得玩家最大可购买挑战次数
    /// </summary>
    public int GetMaxBuyCount()
    {
        // Walks the price table upward from entry 1 and stops at the first missing entry or the
        // first one whose VIP requirement the role does not meet. The last entry that passed is
        // the limit. Example: entries 1–3 require VIP 0, 0, 2 and the role has VIP 1, so the
        // result is 2. Entries after a failing one are never checked, even if their requirement is
        // lower.
        int max_buy_count = 0;
        int buy_count = 1;
        RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == curRole)
        {
            return max_buy_count;
        }
        while (true)
        {
            BuyFightCountConfig config = BuyFightCountConfigProvider.Instance.GetBuyFightCountConfig(buy_count);
            if (config != null)
            {
                if (curRole.Vip >= config.RequireVipLevel)
                {
                    max_buy_count = buy_count;
                    ++buy_count;
                    continue;
                }
            }
            break;
        }
        return max_buy_count;
    }

    #endregion

    #region 目标箱子信息显示
    
    /// <summary>
    /// 显示箱子信息
    /// </summary>
    public void ShowTargetInfos(TalentDungeon dungeon)
    {
        if (null == dungeon)
        {
            return;
        }
        
        //显示箱子信息
        List<TDTargetInfo> targets = dungeon.MatchGroup;

        // Targets beyond the three slots are ignored. With fewer targets than slots, the extra
        // slots keep whatever they showed before.
        int i = 0;
        foreach(TDTargetInfo target in targets)
        {
            if (i < UITalentDungeon.c_TargetInfoCount)
            {
                TargetsInfoUI[i].Init(target);
            }

            ++i;
        }
    }

    /// <summary>
    /// 显示剩余挑战次数
    /// </summary>
    public void ShowFightCount(TalentDungeon dungeon)
    {
        if (FightCountLabel != null && dungeon != null)
        {
            FightCountLabel.text = string.Empty + dungeon.LeftFightCount;
        }
    }

    /// <summary>
    /// 显示查找下一批消耗
    /// </summary>
    public void ShowQueryCost(TalentDungeon dungeon)
    {
        if (QueryCostLabel != null && dungeon != null)
        {
            // A negative cost clears the label instead of showing a number.
            if (dungeon.QueryCost >= 0)
            {
                QueryCostLabel.text = string.Empty + dungeon.QueryCost;
            }
            else
            {
                QueryCostLabel.text = string.Empty;
            }
        }
    }

    #endregion

    #region 查看下一批箱子

    /// <summary>
    /// 查找下一批箱子
    /// </summary>
    public void QueryNextGroup()
    {
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;

        // Money is checked against QueryCost here, whereas the buy path checks GoldTotal. These
        // client checks show the same dictionary keys that GetErrorCodeDescribeKey maps from the
        // matching server errors.
        if (null != role && role.Money >= role.TalentDungeon.QueryCost)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole.TalentDungeon.QueryCount < m_MaxQueryCount)
            {
                this.QueryGroup(true);
            }
            else
            {
                DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_1017");
            }
        }
        else
        {
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_1018");
        }
    }
    #endregion

    #region 选择箱子挑战

    /// <summary>
    /// 处理开始挑战返回
    /// </summary>
    private void HandleStartTDChallengeResult(int result)
    {
        // operation_result is published first, pairing with any wait_operation_result sent when
        // the request went out.
        LogicForGfxThread.EventForGfx.Publish("operation_result", "ui");

        if (result != (int)GeneralOperationResult.GOR_SUCCESS)
        {
            this.ShowConfirmDialog(result);
        }
        else
        {
            // Clearing the flag lets StartImpl show the reward for this new challenge.
            UITalentDungeon.IsSuccessItemShowed = false;
        }
    }

    /// <summary>
    /// 处理购买挑战次数返回
    /// </summary>
    private void HandleBuyFightCountResult(int result)
    {
        LogicForGfxThread.EventForGfx.Publish("operation_result", "ui");

        if (result != (int)GeneralOperationResult.GOR_SUCCESS)
        {
            this.ShowConfirmDialog(result);
            UISystemTip.CheckActivity(false);
        }
        else
        {
            // On success only the fight count label is redrawn.
            this.ShowFightCount(MitaTec.LobbyClient.Instance.CurrentRole.TalentDungeon);
        }
    }

    #endregion

    #region 查询目标箱子 查询错误处理

    /// <summary>
    /// 重新查询避免数据同步问题
    /// </summary>
    private void OnReQuery()
    {
        // Resends with the stored m_IsNext; QueryGroup hands this method to the wait overlay as
        // its retry action.
        LogicForGfxThread.PublishLogicEvent("query_match_group", "talentdungeon", m_IsNext);
    }

    /// <summary>
    /// 操作失败，关闭天赋副本界面
    /// </summary>
    private void OnOperationFailed()
    {
        // QueryGroup hands this method to the wait overlay as its failure action, so a query that
        // never completes closes the window.
        UIManager.Instance.HideWindowByName("TalentDungeon");
    }

    /// <summary>
    /// 查询
    /// </summary>
    private void QueryGroup(bool is_next)
    {
        // Stored before publishing, so a retry repeats the same kind of query.
        m_IsNext = is_next;
        // The payload holds the retry action, the value 10 and the failure action, in that order.
        LogicForGfxThread.EventForGfx.Publish("wait_operation_result", "ui", new object[] { new MyAction(this.OnReQuery), 10, new MyAction(this.OnOperationFailed) });
        LogicForGfxThread.PublishLogicEvent("query_match_group", "talentdungeon", is_next);
    }

    /// <summary>
    /// 处理查询箱子返回
    /// </summary>
    private void HandleQueryMatchGroupResult(int result)
    {
        LogicForGfxThread.EventForGfx.Publish("operation_result", "ui");
        if (result == (int)GeneralOperationResult.GOR_SUCCESS)
        {
            // Reads the role's dungeon data directly, so the logic side must already have stored
            // the new groups when it raises the event.
            TalentDungeon dungeon = MitaTec.LobbyClient.Instance.CurrentRole.TalentDungeon;
            this.ShowTargetInfos(dungeon);
            this.ShowFightCount(dungeon);
            this.ShowQueryCost(dungeon);
        }
        else
        {
            this.ShowConfirmDialog(result);
        }
    }

    #endregion

    #region 错误码 提示对话框

    /// <summary>
    /// 显示提示信息
    /// </summary>
    private void ShowConfirmDialog(int result)
    {
        string str_id = GetErrorCodeDescribeKey(result);
        
        //该错误码有额外显示
        if (str_id == "StrDictionary_String_1015")
        {
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, str_id,result);
        }
        else
        {
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, str_id);
        }
    }

    /// <summary>
    /// 错误码对应要显示的信息
    /// </summary>
    public static string GetErrorCodeDescribeKey(int error_code)
    {
        // -1 gets its own key before the enum cast. Any code not listed in the switch falls back
        // to the generic failure key 1015.
        if (error_code == -1)
        {
            return "StrDictionary_String_1023";
        }

        GeneralOperationResult _result = (GeneralOperationResult)error_code;
        string des_key = "StrDictionary_String_1015";//操作失败
        switch (_result)
        {
            case GeneralOperationResult.GOR_TD_MATCH_GROUP_QUERY_COUNT_EXHAUST:
                des_key = "StrDictionary_String_1017";//今日查询次数已经用完
                break;
            case GeneralOperationResult.GOR_TD_MATCH_GROUP_QUERY_MONEY_NOT_ENOUGH:
                des_key = "StrDictionary_String_1018";//查询金额不足
                break;
            case GeneralOperationResult.GOR_TALENTDUNGEON_MATCH_FIGHT_COUNT_NOT_ENOUGH:
                des_key = "StrDictionary_String_1022";//挑战次数不足
                break;
            case GeneralOperationResult.GOR_TD_BUY_FIGHT_COUNT_REACH_LIMIT:
                des_key = "StrDictionary_String_1025";//购买次数不足！
                break;
            default:
                break;
        }
        return des_key;
    }

    #endregion
}
