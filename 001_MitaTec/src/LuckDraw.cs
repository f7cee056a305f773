/*
 * Runs a login lottery wheel of twelve prize slots. The player asks the lobby for a draw, the
 * answer names the winning slot, and an animated pointer spins to that slot and stops on it.
 * AwakeImpl subscribes to the result and refresh events, fills the slots from the prize config,
 * and draws the remaining-draws counter and the day progress. StartLuckDraw sends the request and
 * AcceptResult receives the answer; it lights every slot, and after 1.2 s PreBeginRun starts the
 * BeginRun coroutine, which steps the pointer until LightItem stops on the prize and schedules
 * ShowAwardPanel. The spin timing lives in curDeltaTime, curRound and beginSlow, which ResetRun
 * restores before each run.
 */
using UnityEngine;
using System;
using System.Collections;
using MitaTec;

public class LuckDraw : UIBase
{
    //所有的转盘数目
    public const int awardNum = 12;
    //最大签到天数
    private const int totalDayNums = 14;
    //物品展示界面
    public GameObject[] awardItems = new GameObject[awardNum];
    //当前的索引
    private int curIndex = 0;

    //是否在运行中
    private bool isRuning = false;

    //获得次数
    private int luckNums = 0;

    private int curDays = 0;

    //显示可领取次数
    public UILabel leftNums;

    //当前开始的索引
    private int awardIndex = 7;

    //显示已领取
    public GameObject[] hasLuckDraw = new GameObject[awardNum / 2];

    /// <summary>
    /// Wait between pointer steps. It grows by curRound * roundPerAddTime at each full lap, and by
    /// preEntDetlaPerAddTime at each step once the slow phase has begun.
    /// </summary>
    private float curDeltaTime = 0.02f;
    /// <summary>
    /// ResetRun restores curDeltaTime to this value.
    /// </summary>
    private float beginDeltaTime = 0.02f;
    /// <summary>
    /// The slow phase starts once curDeltaTime exceeds this and the pointer reaches the prize slot.
    /// </summary>
    private float preEntDetlaTime = 0.2f;
    private float preEntDetlaPerAddTime = 0.03f;
    private float roundPerAddTime = 0.02f;

    /// <summary>
    /// RefreshData indexes these labels by the positions in hasLuckDraw, so this array must be at
    /// least as long as that one.
    /// </summary>
    public UILabel[] hasLuckDrawUILabel = new UILabel[awardNum / 2];

    /// <summary>
    /// RefreshData stops early when this is null, which also skips the used-draw markers and the
    /// tip check.
    /// </summary>
    public UIProgressBar bar;

    public UILabel m_title;

    public UILabel m_rule;

    /// <summary>
    /// InitPanel requires each child's name to parse as an integer day number.
    /// </summary>
    public Transform daysDesRoot;

    /// <summary>
    /// Multiplier for the per-lap slowdown. ResetRun sets it to 0, so the first lap of a run adds
    /// nothing.
    /// </summary>
    private int curRound = 1;

    //是否开始减速
    bool beginSlow = false;

    //上一次循环的数值
    private int lastRound = 0;



    /// <summary>
    /// An exception in any step skips the steps after it; the catch logs it and leaves the panel
    /// partly set up.
    /// </summary>
    protected override void AwakeImpl() {
        try
        {
            AddSubscribe();
            InitPanel();
            RefreshData();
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
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    //增加监听
    void AddSubscribe() {
        // Each subscription handle is stored in m_EventList when Subscribe returns one.
        // UnSubscribe runs on the ui unsubscribe event and also from OnDestroyImpl.
        object idunsbuscribe = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (null != idunsbuscribe)
        {
            m_EventList.Add(idunsbuscribe);
        }
        // The lobby's answer to StartLuckDraw's request carries a result code and the winning
        // prize id.
        object id2 = LogicForGfxThread.EventForGfx.Subscribe<GeneralOperationResult, int>("GetLoginLotteryResult", "Local", AcceptResult);
        if (null != id2)
        {
            m_EventList.Add(id2);
        }

        object id3 = LogicForGfxThread.EventForGfx.Subscribe("ge_get_login_lottery_refresh", "lobby", RefreshData);
        if (null != id3)
        {
            m_EventList.Add(id3);
        }
    }

	protected override void UpdateImpl() {
		try {
		}
		catch (Exception ex) {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}


    /// <summary>
    /// Each pass moves the light one slot forward and waits curDeltaTime, which IndexAdd and
    /// LightItem keep raising. The loop ends when ResetRun clears isRuning at the prize slot.
    /// </summary>
    public IEnumerator BeginRun() {
        while (isRuning) {
            //取消前面的点亮
            UnLightItem(curIndex);
            IndexAdd();
            //当前items序列号点亮数据
            LightItem(curIndex);
            yield return new WaitForSeconds(curDeltaTime);
        }
        yield return new WaitForSeconds(0);
    }

    //初始化界面数据
    void RefreshData() {
        RoleInfo info = LobbyClient.Instance.CurrentRole;
        if (null == info) {
            return;
        }
        // Draws earned depend on the total login days, and the left count subtracts the draws
        // already used; for example, 5 earned and 2 used shows 3/5.
        int tempNums = LoginLotteryConfigProvider.Instance.GetTotalDrawLoginLotteryCount(info.SumLoginDayCount);

        luckNums = tempNums - info.UsedLoginDrawLotteryCount;
        //填充显示界面
        leftNums.text = luckNums + "/" + tempNums;
        if (bar == null) {
            return;
        }
        // Progress runs over the 14 days starting from day 1: day 1 gives 0, day 8 gives 7/13 ≈
        // 0.54, and day 14 gives 1.
        bar.value = (float)(info.SumLoginDayCount - 1) / (float)(totalDayNums - 1);
        if (hasLuckDraw.Length > 0) {
            for (int i = 0; i < hasLuckDraw.Length; ++i) {
                // Markers for draws already used are shown with one label string; the remaining
                // markers are hidden and get the other string.
                if (i < info.UsedLoginDrawLotteryCount) {
                    NGUITools.SetActive(hasLuckDraw[i], true);
                    hasLuckDrawUILabel[i].text = Dict.Get("StrDictionary_String_910");
                }
                else {
                    NGUITools.SetActive(hasLuckDraw[i], false);
                    hasLuckDrawUILabel[i].text = Dict.Get("StrDictionary_String_909");
                }
            }
        }
        UISystemTip.CheckLuckDraw(false);
    }

    //显示出对应的item数据
    void LightItem(int index) {
        // Lighting is ignored unless a run is active, which is why AcceptResult sets isRuning
        // before calling LightAllitem.
        if (!isRuning) {
            return;
        }
        // Slot awardIndex - 1 holds the prize, because InitPanel put config id i + 1 in slot i.
        // Reaching that slot while already slowing ends the run: ResetRun clears isRuning so
        // BeginRun exits, the prize window opens 0.7 s later, and the code below still lights the
        // slot.
        if (index == awardIndex - 1) {
            if (beginSlow) {
                StopCoroutine("BeginRun");
                Invoke("ShowAwardPanel", 0.7f);
                ResetRun();
            } 
        }
        // The slow phase only begins at the prize slot, so it always lasts exactly one more lap.
        // With curRound reset to 0, successive laps add 0, 0.02, 0.04, 0.06 and 0.08 s, so the
        // wait goes 0.02, 0.02, 0.04, 0.08, 0.14, 0.22; 0.22 is the first value above 0.2.
        if (curDeltaTime > preEntDetlaTime && ((awardIndex - 1) == index) && (!beginSlow)) {
                beginSlow = true;
         
        }
        //开始减速  
        if (beginSlow) {
            // During the slow lap each step waits 0.03 s longer, so starting from 0.22 s the wait
            // reaches about 0.58 s just before the stop.
            curDeltaTime = curDeltaTime + preEntDetlaPerAddTime;
        }
        GameObject award = awardItems[index];
        if (award == null) {
            return;
        }
        // The highlight is the item's child named chose; items without that child are skipped
        // without any message.
        Transform chose = award.transform.FindChild("chose");
        if (chose == null) {
            return;
        }
        NGUITools.SetActive(chose.gameObject, true);
    }

    //取消item数据显示
    void UnLightItem(int index) {
        GameObject award = awardItems[index];
        if (award == null) {
            return;
        }
        Transform chose = award.transform.FindChild("chose");
        if (chose == null) {
            return;
        }
        NGUITools.SetActive(chose.gameObject, false);
    }
    //全部点亮
    void LightAllitem() {
        for (int i = 0; i < awardNum; ++i)
        {
          
			LightItem(i);
			
        }
    }
    //取消全部点亮

    void UnLightAllitem() {
      for (int i = 0; i < awardNum; ++i)
        {
			UnLightItem(i);
        }
      // Only the current pointer slot is relit, so the spin starts from wherever the previous one
      // stopped.
      LightItem(curIndex);
    }
    //指针加1
    void IndexAdd() {
        // Wrapping from slot 11 to slot 0 counts as a full lap. Laps add to the wait only before
        // the slow phase; during the slow phase LightItem adds per step instead.
        curIndex++;
        if (curIndex >= awardNum) {
            curIndex = 0;
            if (!beginSlow)
            {
                curDeltaTime = curDeltaTime + (curRound * roundPerAddTime);
                curRound ++;
            }
          
        }
    }

    /// <summary>
    /// Called before each run and again at its stop. curIndex is left unchanged, so the next spin
    /// starts on the last prize slot.
    /// </summary>
    void ResetRun() {

        beginSlow = false;
        curDeltaTime = beginDeltaTime;
        isRuning = false;
        curRound = 0;
    }

    /// <summary>
    /// Only sends the request, based on the luckNums value from the last RefreshData; the spin
    /// itself starts in AcceptResult, which also turns off the connect hint turned on here.
    /// </summary>
    public void StartLuckDraw() {
        if (luckNums <= 0) {
            //发送提示
            SendScreeTipCenter("StrDictionary_String_894");
            return;
        }
        //如果没有结束不让继续抽
        if (isRuning) {
            return;
        }

        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
        //发送网络数据接收物品
        LogicForGfxThread.PublishLogicEvent("ge_get_login_lottery", "lobby");
    }

    void PreBeginRun() {
        UnLightAllitem();
        StartCoroutine(BeginRun());
    }

    /// <summary>
    /// Any failure shows a tip and returns without touching the wheel. Success first refreshes the
    /// counters, then starts the animation toward value, which is a 1-based prize id.
    /// </summary>
    void AcceptResult(GeneralOperationResult result, int value) {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
        //结果正确
        if (result == GeneralOperationResult.GOR_SUCCEED) {
            RefreshData();
        }
        else if (result == GeneralOperationResult.GOR_LOGIN_LOTTERY_NOT) {//没有抽奖机会了
            SendScreeTipCenter("StrDictionary_String_894");
            return;
        }
        else if (result == GeneralOperationResult.GOR_Login_Lottery_Client_Need_UpDate)
        {
            SendScreeTipCenter("StrDictionary_String_899");
            return;
        }
        else
        {

            SendScreeTipCenter("StrDictionary_String_889");
            return;
        }
        //设置值
        ResetRun();

        isRuning = true;

        //指定转到那个位置
        awardIndex = value;
        //全部点亮
      	LightAllitem();
        //1.2秒后开始抽奖
        Invoke("PreBeginRun", 1.2f);
    }

    //屏幕提示中间
    void SendScreeTipCenter(string id) {
        string screentip = Dict.Get(id);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", screentip, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }

    //界面的关闭按钮
    public void ClosePanel() {
        UIManager.Instance.HideWindowByName("LuckDraw");
    }

    //初始化面板
    void InitPanel() {
        if (m_title != null) {
            m_title.text = Dict.Get("StrDictionary_String_907");
        }
        if (m_rule != null) {
            m_rule.text = Dict.Get("StrDictionary_String_908");
        }
        // Slot i shows prize config id i + 1. The loop stops at the first missing id, leaving any
        // later slots unchanged.
        for (int i = 0; i < awardNum; ++i)
        {
            //获取表格id从1开始所以i+1
            LoginLotteryItemConfig loginLotteryItemConfig = LoginLotteryItemConfigProvider.Instance.GetLoginLotteryItemConfig(1 + i);
            if (loginLotteryItemConfig == null) {
                break;
            }           
			DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.LuckDraw_t,awardItems[i], loginLotteryItemConfig.ItemId, loginLotteryItemConfig.ItemCount);
        }

        // A child name that isn't an integer makes int.Parse throw. AwakeImpl catches the
        // exception, so RefreshData is skipped.
        foreach (Transform child in daysDesRoot) {
            UILabel label = child.GetComponent<UILabel>();
            if (label != null) {
                label.text = Dict.Format("StrDictionary_String_979", int.Parse(child.name));
            }
        }
    }

    //显示获奖界面
    void ShowAwardPanel() {
        // The window is shown before the checks below, so a missing component or config leaves it
        // open but unfilled. Otherwise it gets a single prize, awardIndex's item and count.
        UIManager.Instance.ShowWindowByName("TaskAward");
        GameObject go = UIManager.Instance.GetWindowGoByName("TaskAward");
        if (go != null) {
            TaskAward award = go.GetComponent<TaskAward>();
            if (award != null) {
                LoginLotteryItemConfig loginLotteryItemConfig = LoginLotteryItemConfigProvider.Instance.GetLoginLotteryItemConfig(awardIndex);
                if (null == loginLotteryItemConfig) {
                    return;
                }
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> numList = new System.Collections.Generic.List<int>();

                itemList.Add(loginLotteryItemConfig.ItemId);
                numList.Add(loginLotteryItemConfig.ItemCount);
                award.SetAwardForLuckDraw(itemList, numList);
            }
        }
    }
}
