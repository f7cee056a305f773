/*
 * Two Unity UI windows for the corps battle. CorpsBattleDead opens its window when the logic
 * thread reports a role death. UICorpsBattleCenter keeps a copy of the battle state pushed from
 * the logic thread, and sends sign-up, match and sync requests to the lobby. On each
 * Logic2UI_CorpsBattleInfo reply it overwrites its cached fields and rebuilds the prepare, battle
 * or end panel that matches the battle state. Most action replies hide the connect hint and
 * trigger another sync, while UpdateImpl re-requests on a timer and ticks the fighting-phase
 * countdowns between replies.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MitaTec;

/// <summary>
/// 军团战界面死亡计数
/// </summary>
public class CorpsBattleDead : UIBase
{
    /// <summary>
    /// The handle list starts empty. Each handle returned by Subscribe is stored in the inherited
    /// m_EventList. ge_ui_unsubscribe routes to UnSubscribe and the role-death event routes to
    /// OnRoleDead.
    /// </summary>
    protected override void StartImpl()
    {
        if (null != m_EventList)
        {
            m_EventList.Clear();
        }
        // UI一致性
        object ret = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        m_EventList.Add(ret);

        ret = LogicForGfxThread.EventForGfx.Subscribe("ge_corps_battle_role_dead", "ui", OnRoleDead);
        m_EventList.Add(ret);
    }

    protected override void OnDestroyImpl()
    {
        // Calls the same inherited routine that the ge_ui_unsubscribe event triggers.
        UnSubscribe();
    }

    /// <summary>
    /// 同步角色死亡
    /// </summary>
    private void OnRoleDead()
    {
        // The event carries no data, so the window is shown by name each time the event fires.
        UIManager.Instance.ShowWindowByName("CorpsBattleDead");
    }
}

/// <summary>
/// The battle-state fields below are written only by HandleSyncCorpsBattleInfo, and Init redraws
/// the panels from them. Between syncs, UpdateImpl changes only m_MatchPrepareTime locally.
/// </summary>
public class UICorpsBattleCenter : UIBase
{
    /// <summary>
    /// Root of the prepare panel. Init hides it and InitPrepare shows it again with either the
    /// sign-up button or the signed-up text, never both.
    /// </summary>
    public GameObject m_PrepareUI;

    public GameObject m_SignUpButton;

    public GameObject m_SignUpText;

    public UILabel m_PrepareTime;

    /// <summary>
    /// Root of the battle panel, shown by InitFighting.
    /// </summary>
    public GameObject m_BattleUI;

    public UIGrid m_FightGrid;

    public UILabel m_BattleTime;

    public UILabel m_LifeCount;

    public UIProgressBar m_HpBar;

    public UILabel m_HpPercentText;

    public UILabel m_MatchHintText;
    
    public UILabel m_SelfCampAllLife;

    public UILabel m_EnemyCampAllLife;

    public UILabel m_MatchButtonText;

    public UILabel m_BattleSelfCampName;

    public UILabel m_BattleEnemyCampName;

    public UISprite m_BattleSelfCampColor;

    public UISprite m_BattleEnemyCampColor;

    public UILabel m_MatchTip;

    public UIButton m_MatchButton;

    public UILabel m_BattleEndTime;

    /// <summary>
    /// Root of the end panel, shown by InitOver with the result sprites, fight records and per-camp
    /// kill lists.
    /// </summary>
    public GameObject m_EndUI;

    public UIGrid m_EndFightGrid;

    public UILabel m_NextPrepareTime;

    public UIGrid m_SelfCampKillGrid;

    public UIGrid m_EnemyCampKillGrid;
    
    public UISprite m_SelfBattleResultSprite;

    public UISprite m_EnemyBattleResultSprite;

    public UILabel m_EndSelfCampName;

    public UILabel m_EndEnemyCampName;

    public UISprite m_EndSelfCampColor;

    public UISprite m_EndEnemyCampColor;

    // UIPrefab 
    public GameObject m_FightInfoPrefab;

    /// <summary>
    /// AddKillInfo instantiates this under the kill grids, just as AddFightInfo instantiates
    /// m_FightInfoPrefab under the fight grids.
    /// </summary>
    public GameObject m_KillInfoPrefab;

    /// <summary>
    /// 玩家军团
    /// </summary>
    private CorpsBattleCamp m_UserCamp = CorpsBattleCamp.INVALID;

    /// <summary>
    /// 军团战结果
    /// </summary>
    private CorpsBattleResult m_BattleResult = CorpsBattleResult.INVALID;

    /// <summary>
    /// 玩家生命
    /// </summary>
    private int m_life = 0;

    /// <summary>
    /// 战旗血量百分比
    /// </summary>
    private float m_HpPercent = 0;

    /// <summary>
    /// 军团战状态
    /// </summary>
    private CorpsBattleState m_BattleState = CorpsBattleState.WAITING;

    /// <summary>
    /// 玩家状态
    /// </summary>
    private CorpsBattleUserState m_UserState = CorpsBattleUserState.WAITING;

    /// <summary>
    /// 是否报名
    /// </summary>
    private bool m_IsSignedUp = false;

    /// <summary>
    /// 战斗信息
    /// </summary>
    private List<CorpsFightInfo> m_FightInfos = new List<CorpsFightInfo>();

    /// <summary>
    /// 白方杀手
    /// </summary>
    private List<CorpsKillUserInfo> m_WhiteKillInfos = new List<CorpsKillUserInfo>();

    /// <summary>
    /// 黑方杀手
    /// </summary>
    private List<CorpsKillUserInfo> m_BlackKillInfos = new List<CorpsKillUserInfo>();

    /// <summary>
    /// Total lives left per camp. InitFighting maps them to the self and enemy labels according to
    /// m_UserCamp.
    /// </summary>
    private int m_WhiteLifeCount = 0;

    private int m_BlackLifeCount = 0;

    /// <summary>
    /// Seconds left before matching. It is set from the synced millisecond value (90000 gives 90.0)
    /// and counted down per frame by UpdateImpl.
    /// </summary>
    private float m_MatchPrepareTime = 0;

    /// <summary>
    /// Local millisecond stamp of the last sync request, compared against m_SyncInterval in
    /// UpdateImpl.
    /// </summary>
    private long m_LastSyncTime = 0;

    /// <summary>
    /// Milliseconds between automatic syncs. The default is 10000, and StartImpl replaces it with
    /// the config's m_RefreshInterval when UI config 1 exists.
    /// </summary>
    private long m_SyncInterval = 10 * 1000;

    /// <summary>
    /// Server-sent time from the last sync, used to compute the next battle and prepare windows.
    /// The end-time countdown in UpdateImpl uses the local clock instead.
    /// </summary>
    private DateTime m_Now = DateTime.Now;

    /// <summary>
    /// Set when the window is closed while matching, so that a successful cancel reply hides the
    /// window instead of resyncing. StartImpl clears it.
    /// </summary>
    private bool m_NeedClose = false;

    /// <summary>
    /// Subscribes to the unsubscribe broadcast and four Logic2UI replies, then asks for a full sync
    /// with the connect hint shown. No panel is drawn until the sync reply calls Init.
    /// </summary>
    protected override void StartImpl()
    {
        if (null != m_EventList)
        {
            m_EventList.Clear();
        }
        object ret = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        m_EventList.Add(ret);
        ret = LogicForGfxThread.EventForGfx.Subscribe<int, int, int, float, int, int, bool, int, int, long, DateTime, 
            List<CorpsFightInfo>, List<CorpsKillUserInfo>, List<CorpsKillUserInfo>>("Logic2UI_CorpsBattleInfo",
            "UI", HandleSyncCorpsBattleInfo);
        m_EventList.Add(ret);

        ret = LogicForGfxThread.EventForGfx.Subscribe<int>("Logic2UI_SignUpResult_CorpsBattle", "UI", HandleSignUpCorpsBattleResult);
        m_EventList.Add(ret);

        ret = LogicForGfxThread.EventForGfx.Subscribe<int>("Logic2UI_RequestMatchResult_CorpsBattle", "UI", HandleRequetMatchCorpsBattleResult);
        m_EventList.Add(ret);

        ret = LogicForGfxThread.EventForGfx.Subscribe<int>("Logic2UI_CancelMatchResult_CorpsBattle", "UI", HandleCancelMatchCorpsBattleResult);
        m_EventList.Add(ret);

        RequestSyncCorpsBattleInfo();

        // Stamping the time right after the request stops UpdateImpl from sending a second sync
        // within the first interval.
        m_LastSyncTime = TimeUtility.GetLocalMilliseconds();
        // UI config id 1 is the only config this class reads. If it is missing, the 10-second
        // default interval stays.
        CorpsBattleUIConfig uiConfig = CorpsBattleUIConfigProvider.Instance.GetCorpsBattleUIConfig(1);
        if (null != uiConfig)
        {
            m_SyncInterval = uiConfig.m_RefreshInterval;
        }

        m_NeedClose = false;
    }

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    protected override void UpdateImpl()
    {
        long now = TimeUtility.GetLocalMilliseconds();
        // Example: with the last sync at 50000 and a 10000 interval, a request goes out on the
        // first frame where now exceeds 60000. This refresh passes false, so no connect hint
        // covers the window.
        if (now > m_LastSyncTime + m_SyncInterval)
        {
            RequestSyncCorpsBattleInfo(false);
            m_LastSyncTime = now;
        }

        // The periodic sync above runs in every state. The countdown and end-time labels below
        // change only during fighting; other states keep what Init drew.
        if (m_BattleState != CorpsBattleState.FIGHTING)
        {
            return;
        }

        // The match countdown freezes while the user is matching or matched, and it stops updating
        // once it reaches zero or below.
        if (m_MatchPrepareTime > 0 
            && m_UserState != CorpsBattleUserState.MATCHING
            && m_UserState != CorpsBattleUserState.MATCHED)
        {
            m_MatchPrepareTime -= Time.deltaTime;
            // The cast applies before the division, so 125.7 s becomes 125 and shows as 2 minutes
            // and 5 seconds.
            m_MatchTip.text = string.Format(Dict.Get(Dict.IDs.Str_Id_1749), (int)m_MatchPrepareTime / 60, (int)m_MatchPrepareTime % 60);
        }

        // Recomputed every frame from the local clock. TimeSpan.Minutes and Seconds are components
        // of the span, zero-padded, so 4 min 7 s prints as 04 and 07.
        DateTime endTime = CorpsBattleConfigProvider.Instance.ThisBattleEndTime(DateTime.Now);
        TimeSpan span = endTime - DateTime.Now;
        m_BattleEndTime.text = string.Format(Dict.Get(Dict.IDs.Corps_Battle_41), 
            string.Format("{0:D2}", span.Minutes), string.Format("{0:D2}", span.Seconds));
    }

    internal override void RefreshAfterReconnect()
    {
        // Requests a full sync with the connect hint, so the panels are redrawn from the server's
        // reply.
        RequestSyncCorpsBattleInfo();
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    private void Init()
    {
        // All three panels are hidden first, so a state change never leaves an old panel visible.
        // A state outside PREPARE, FIGHTING and OVER, such as WAITING, leaves all three hidden.
        m_PrepareUI.SetActive(false);
        m_BattleUI.SetActive(false);
        m_EndUI.SetActive(false);

        switch (m_BattleState)
        {
            case CorpsBattleState.PREPARE:
                {
                    InitPrepare();
                }
                break;
            case CorpsBattleState.FIGHTING:
                {
                    InitFighting();
                }
                break;
            case CorpsBattleState.OVER:
                {
                    InitOver();
                }
                break;
        }
    }

    /// <summary>
    /// 准备界面
    /// </summary>
    private void InitPrepare()
    {
        m_PrepareUI.SetActive(true);
        m_SignUpButton.SetActive(!m_IsSignedUp);
        m_SignUpText.SetActive(m_IsSignedUp);

        DateTime startTime;
        DateTime endTime;
        // The next battle window is computed from the server time m_Now. Each end of the window is
        // shown as a weekday followed by HH:mm.
        CorpsBattleConfigProvider.Instance.NextBattleTime(m_Now, out startTime, out endTime);
        
        string startTimeStr = string.Format("{0} {1}", DFMUtils.GetDayOfWeek((int)startTime.DayOfWeek), startTime.ToString("HH:mm"));
        string endTimeStr = string.Format("{0} {1}", DFMUtils.GetDayOfWeek((int)endTime.DayOfWeek), endTime.ToString("HH:mm"));

        // The dictionary template passes through GetChangeLineTex before the start and end strings
        // are formatted into it.
        string timeStr = string.Format(DFMUtils.Instance.GetChangeLineTex(Dict.Get(Dict.IDs.Str_Id_1740)),
            startTimeStr, endTimeStr);
        m_PrepareTime.text = timeStr;
    }

    /// <summary>
    /// 战斗界面
    /// </summary>
    private void InitFighting()
    {
        // Old rows are destroyed before the rows are re-added from m_FightInfos, so repeated syncs
        // do not stack duplicates.
        ClearFightInfo(m_FightGrid.gameObject);
        m_BattleUI.SetActive(true);
        // m_HpPercent is a fraction: 0.4567 shows as 45.67 % and is also the bar value.
        m_HpPercentText.text = string.Format("{0:F2} %", m_HpPercent * 100.0f);
        m_LifeCount.text = m_life.ToString();
        // Any camp other than WHITE, INVALID included, is treated as black here.
        if (m_UserCamp == CorpsBattleCamp.WHITE)
        {
            m_SelfCampAllLife.text = m_WhiteLifeCount.ToString();
            m_EnemyCampAllLife.text = m_BlackLifeCount.ToString();
        }
        else
        {
            m_SelfCampAllLife.text = m_BlackLifeCount.ToString();
            m_EnemyCampAllLife.text = m_WhiteLifeCount.ToString();
        }
        m_HpBar.value = m_HpPercent;

        foreach (var fightInfo in m_FightInfos)
        {
            AddFightInfo(m_FightGrid.gameObject, fightInfo.WhiteTeam, fightInfo.BlackTeam, fightInfo.FightResult);
        }

        // Lays out the rows just added to the grid.
        m_FightGrid.Reposition();
        
        string selfCampName = string.Empty;
        string enemyCampName = string.Empty;
        string selfCampSprite = string.Empty;
        string enemyCampSprite = string.Empty;
        GetCorpsNameAndSprite(m_UserCamp, out selfCampName, out selfCampSprite);
        // Names and sprites come from UI config 1, and GetEnemyCamp supplies the opposite camp.
        GetCorpsNameAndSprite(GetEnemyCamp(m_UserCamp), out enemyCampName, out enemyCampSprite);

        m_BattleSelfCampName.text = selfCampName;
        m_BattleSelfCampColor.spriteName = selfCampSprite;
        m_BattleEnemyCampName.text = enemyCampName;
        m_BattleEnemyCampColor.spriteName = enemyCampSprite;

        // MATCHED shows a fixed tip. Every other user state shows the countdown in minutes and
        // seconds.
        if (m_UserState == CorpsBattleUserState.MATCHED)
        {
            m_MatchTip.text = Dict.Get(Dict.IDs.Str_Id_1751);
        }
        else
        {
            m_MatchTip.text = string.Format(Dict.Get(Dict.IDs.Str_Id_1749), (int)m_MatchPrepareTime / 60, (int)m_MatchPrepareTime % 60);;
        }
    }

    private void InitOver()
    {
        // All three grids are emptied before refilling, so the end panel reflects only the latest
        // sync.
        ClearFightInfo(m_EndFightGrid.gameObject);
        ClearKillInfo(m_SelfCampKillGrid.gameObject);
        ClearKillInfo(m_EnemyCampKillGrid.gameObject);
        m_EndUI.SetActive(true);
        // A draw puts the loss sprite on both sides. Any result that is neither a draw nor the
        // user's win, INVALID included, shows the enemy as winner.
        if (IsDraw())
        {
            m_SelfBattleResultSprite.spriteName = "bai";
            m_EnemyBattleResultSprite.spriteName = "bai";
        }
        else if (IsSelfWin())
        {
            m_SelfBattleResultSprite.spriteName = "sheng";
            m_EnemyBattleResultSprite.spriteName = "bai";
        }
        else
        {
            m_SelfBattleResultSprite.spriteName = "bai";
            m_EnemyBattleResultSprite.spriteName = "sheng";
        }

        DateTime startTime;
        DateTime endTime;
        // Uses NextPrepareTime rather than NextBattleTime, so the label shows the next preparation
        // window.
        CorpsBattleConfigProvider.Instance.NextPrepareTime(m_Now, out startTime, out endTime);
        string startTimeStr = string.Format("{0} {1}", DFMUtils.GetDayOfWeek((int)startTime.DayOfWeek), startTime.ToString("HH:mm"));
        string endTimeStr = string.Format("{0} {1}", DFMUtils.GetDayOfWeek((int)endTime.DayOfWeek), endTime.ToString("HH:mm"));

        string timeStr = string.Format(DFMUtils.Instance.GetChangeLineTex(Dict.Get(Dict.IDs.Str_Id_1741)),
            startTimeStr, endTimeStr);
        m_NextPrepareTime.text = timeStr;

        foreach (var fightInfo in m_FightInfos)
        {
            AddFightInfo(m_EndFightGrid.gameObject, fightInfo.WhiteTeam, fightInfo.BlackTeam, fightInfo.FightResult);
        }

        // Kill lists are placed by camp so the user's own camp always fills the self grid. A camp
        // other than WHITE takes the black list as its own.
        if (m_UserCamp == CorpsBattleCamp.WHITE)
        {
            foreach (var killInfo in m_WhiteKillInfos)
            {
                AddKillInfo(m_SelfCampKillGrid.gameObject, killInfo.NickName, killInfo.CorpsName, killInfo.KillCount);
            }
            foreach (var killInfo in m_BlackKillInfos)
            {
                AddKillInfo(m_EnemyCampKillGrid.gameObject, killInfo.NickName, killInfo.CorpsName, killInfo.KillCount);
            }
        }
        else
        {
            foreach (var killInfo in m_BlackKillInfos)
            {
                AddKillInfo(m_SelfCampKillGrid.gameObject, killInfo.NickName, killInfo.CorpsName, killInfo.KillCount);
            }
            foreach (var killInfo in m_WhiteKillInfos)
            {
                AddKillInfo(m_EnemyCampKillGrid.gameObject, killInfo.NickName, killInfo.CorpsName, killInfo.KillCount);
            }
        }

        // Each grid is laid out once, after all of its rows exist.
        m_EndFightGrid.Reposition();
        m_SelfCampKillGrid.Reposition();
        m_EnemyCampKillGrid.Reposition();

        string selfCampName = string.Empty;
        string enemyCampName = string.Empty;
        string selfCampSprite = string.Empty;
        string enemyCampSprite = string.Empty;
        GetCorpsNameAndSprite(m_UserCamp, out selfCampName, out selfCampSprite);
        GetCorpsNameAndSprite(GetEnemyCamp(m_UserCamp), out enemyCampName, out enemyCampSprite);

        m_EndSelfCampName.text = selfCampName;
        m_EndSelfCampColor.spriteName = selfCampSprite;
        m_EndEnemyCampName.text = enemyCampName;
        m_EndEnemyCampColor.spriteName = enemyCampSprite;
    }

    /// <summary>
    /// Asks the lobby for fresh battle info, which comes back as Logic2UI_CorpsBattleInfo. With
    /// needConnectUi, the connect hint is shown here and HandleSyncCorpsBattleInfo hides it again.
    /// </summary>
    private void RequestSyncCorpsBattleInfo(bool needConnectUi=true)
    {
        LogicForGfxThread.PublishLogicEvent("request_sync_corps_battle_info", "lobby");
        if (needConnectUi)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
        }
    }

    private void ClearFightInfo(GameObject grid)
    {
        // DestroyImmediate removes the child at once, so childCount falls on each pass. Unity's
        // deferred Destroy would leave the count unchanged inside the loop, and the loop would
        // never end.
        while (grid.transform.childCount > 0)
        {
            DestroyImmediate(grid.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// 添加战斗信息
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="whiteName"></param>
    /// <param name="blackName"></param>
    /// <param name="result"></param>
    private void AddFightInfo(GameObject grid, List<string> whiteName, List<string> blackName, CorpsFightResult result)
    {
        GameObject infoObj = NGUITools.AddChild(grid, m_FightInfoPrefab);
        UICorpsFightRecord fightInfo = infoObj.GetComponent<UICorpsFightRecord>();
        if (null != fightInfo)
        {
            // Rows are oriented so the user's camp is the first team and receives its own win
            // flag. For example, a BLACK user with BLACK_WIN calls Init(black, white, true,
            // false).
            if (m_UserCamp == CorpsBattleCamp.WHITE)
            {
                fightInfo.Init(whiteName, blackName, result == CorpsFightResult.WHITE_WIN, result == CorpsFightResult.DRAW);
            }
            else
            {
                fightInfo.Init(blackName, whiteName, result == CorpsFightResult.BLACK_WIN, result == CorpsFightResult.DRAW);
            }
        }
    }

    private void ClearKillInfo(GameObject grid)
    {
        // Same immediate-destroy loop as ClearFightInfo, for the kill grids.
        while (grid.transform.childCount > 0)
        {
            DestroyImmediate(grid.transform.GetChild(0).gameObject);
        }
    }

    private void AddKillInfo(GameObject grid, string userName, string corpsName, int killCount)
    {
        GameObject infoObj = NGUITools.AddChild(grid, m_KillInfoPrefab);
        UICorpsKillRecord killInfo = infoObj.GetComponent<UICorpsKillRecord>();
        // A row whose prefab lacks UICorpsKillRecord stays in the grid but is not filled.
        if (null != killInfo)
        {
            killInfo.Init(userName, corpsName, killCount);
        }
    }

    private bool IsSelfWin()
    {
        // True only when the result names the user's own camp. INVALID in either field yields
        // false.
        return (m_BattleResult == CorpsBattleResult.WHITE_WIN && m_UserCamp == CorpsBattleCamp.WHITE)
            || (m_BattleResult == CorpsBattleResult.BLACK_WIN && m_UserCamp == CorpsBattleCamp.BLACK);
    }

    private bool IsDraw()
    {
        return m_BattleResult == CorpsBattleResult.DRAW;
    }

    private void GetCorpsNameAndSprite(CorpsBattleCamp camp, out string corpsName, out string corpsSprite)
    {
        corpsName = string.Empty;
        corpsSprite = string.Empty;

        // Both out values stay empty when config 1 is missing. Any camp other than WHITE reads the
        // black fields.
        CorpsBattleUIConfig uiConfig = CorpsBattleUIConfigProvider.Instance.GetCorpsBattleUIConfig(1);
        if (null != uiConfig)
        {
            if (camp == CorpsBattleCamp.WHITE)
            {
                corpsName = Dict.Get(uiConfig.m_WhiteCampName);
                corpsSprite = uiConfig.m_WhiteCampSprite;
            }
            else
            {
                corpsName = Dict.Get(uiConfig.m_BlackCampName);
                corpsSprite = uiConfig.m_BlackCampSprit;
            }
        }
    }

    private CorpsBattleCamp GetEnemyCamp(CorpsBattleCamp camp)
    {
        // Anything that is not WHITE, INVALID included, maps to WHITE.
        if (camp == CorpsBattleCamp.WHITE)
        {
            return CorpsBattleCamp.BLACK;
        }
        return CorpsBattleCamp.WHITE;
    }

    private void HandleSyncCorpsBattleInfo(int camp, int battleResult,
        int life, float hpPercent, int battleState, int userState, bool isSignedUp,
        int whiteLifeCount, int blackLifeCount,long prepareTime, DateTime now, 
        List<CorpsFightInfo> fightInfos,
        List<CorpsKillUserInfo> whiteKillInfos,
        List<CorpsKillUserInfo> blackKillInfos)
    {
        // Every cached field is overwritten from the reply, and the ints are cast straight to the
        // enum types.
        m_UserCamp = (CorpsBattleCamp)camp;
        m_BattleResult = (CorpsBattleResult)battleResult;

        m_life = life;

        m_BattleState = (CorpsBattleState)battleState;
        m_UserState = (CorpsBattleUserState)userState;
        m_IsSignedUp = isSignedUp; 
        // A negative percentage, or any value while the user is MATCHED, is stored as 0.
        if (hpPercent < 0 || m_UserState == CorpsBattleUserState.MATCHED)
        {
            m_HpPercent = 0.0f;
        }
        else
        {
            m_HpPercent = hpPercent;
        }

        m_WhiteLifeCount = whiteLifeCount;
        m_BlackLifeCount = blackLifeCount;
        // The value arrives in milliseconds and is kept in seconds for the per-frame countdown, so
        // 90000 becomes 90.0.
        m_MatchPrepareTime = prepareTime/1000.0f;
        m_Now = now;

        // The lists are cleared and refilled with the incoming entries, so the caller's list
        // objects themselves are not kept.
        m_FightInfos.Clear();
        m_WhiteKillInfos.Clear();
        m_BlackKillInfos.Clear();

        m_FightInfos.AddRange(fightInfos);
        m_WhiteKillInfos.AddRange(whiteKillInfos);
        m_BlackKillInfos.AddRange(blackKillInfos);

        // MATCHING keeps the button enabled with Str_Id_1732, because the same button then sends a
        // cancel. MATCHED disables the button and leaves its text unchanged.
        if (m_UserState == CorpsBattleUserState.MATCHING)
        {
            m_MatchButtonText.text = Dict.Get(Dict.IDs.Str_Id_1732);
            m_MatchButton.isEnabled = true;
        }
        else if (m_UserState == CorpsBattleUserState.MATCHED)
        { 
            m_MatchButton.isEnabled = false;
        }
        else
        {
            m_MatchButton.isEnabled = true;
            m_MatchButtonText.text = Dict.Get(Dict.IDs.Str_Id_1752);
        }

        // The hint is hidden before Init redraws the panels.
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
        Init();
    }

    private void HandleSignUpCorpsBattleResult(int result)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);

        // A result of 0 means success: a tip is shown and a full sync follows. Any other code
        // shows the failure tip and requests no sync.
        if (result == 0)
        {
            DFMUtils.Instance.ShowSceenTips("Str_Id_1730");
            RequestSyncCorpsBattleInfo();
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("Str_Id_1731");
        }
    }

    private void HandleRequetMatchCorpsBattleResult(int result)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);

        if (result != 0)
        {
            DFMUtils.Instance.ShowSceenTips("Str_Id_1731");
        }
        // Syncs whatever the result, so the button follows the server's user state even after a
        // failed request.
        RequestSyncCorpsBattleInfo();
    }

    private void HandleCancelMatchCorpsBattleResult(int result)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);

        if (result == 0)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get(Dict.IDs.Str_Id_2312), UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
            // m_NeedClose comes from OnCloseButtonClicked. A failed cancel leaves the window open
            // and the flag still set.
            if (m_NeedClose)
            {
                UIManager.Instance.HideWindowByName("CorpsBattle");
            }
            else
            {
                RequestSyncCorpsBattleInfo();
            }
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("Str_Id_1731");
        }
    }

    /// <summary>
    /// 报名点击
    /// </summary>
    public void OnSignedUpButtonClicked()
    {
        // The reply arrives as Logic2UI_SignUpResult_CorpsBattle, and its handler hides the hint.
        LogicForGfxThread.PublishLogicEvent("corps_battle_sign_up", "lobby");
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
    }

    /// <summary>
    /// 请求匹配点击
    /// </summary>
    public void OnRequestMatchButtonClicked()
    {
        // One button does three jobs: in MATCHING it sends a cancel, in MATCHED it only shows a
        // tip, and in any other state it tries to request a match.
        if (m_UserState == CorpsBattleUserState.MATCHING)
        {
            LogicForGfxThread.PublishLogicEvent("cancel_match_corps_battle", "lobby");
            LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
        }
        else if (m_UserState == CorpsBattleUserState.MATCHED)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get(Dict.IDs.Str_Id_2311), UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
        }
        else
        {
            // A nonzero wait-match scene id blocks the request and shows a tip naming that scene.
            // No event goes to the lobby in that case.
            if (UIDataCache.Instance.WaitMatchSceneId() > 0)
            {
                SceneConfig sceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(UIDataCache.Instance.WaitMatchSceneId());
                string sDisplay = Dict.Format("StrDictionary_String_417", Dict.Get(sceneConfig.m_SceneName));
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", sDisplay, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
            }
            else
            {
                LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                LogicForGfxThread.PublishLogicEvent("request_match_corps_battle", "lobby");
            }            
        }
    }

    public void OnCloseButtonClicked()
    {
        // Closing while MATCHING cancels first. HandleCancelMatchCorpsBattleResult hides the
        // window once the cancel succeeds.
        if (m_UserState == CorpsBattleUserState.MATCHING)
        {
            m_NeedClose = true;
            LogicForGfxThread.PublishLogicEvent("cancel_match_corps_battle", "lobby");
            LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
        }
        else
        {
            UIManager.Instance.HideWindowByName("CorpsBattle");
        }
    }

    public void OnRuleButtonClicked()
    {
        // The rule window opens in every state except MATCHING, which gets a tip instead.
        if (m_UserState != CorpsBattleUserState.MATCHING)
        {
            UIManager.Instance.ShowWindowByName("CorpsBattleIntro");
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get(Dict.IDs.Str_Id_2313), UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
        }
    }
}
