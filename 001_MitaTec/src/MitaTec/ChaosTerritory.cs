/*
 * Drives the loot territory window: it mirrors the current role's LootStateInfo into three
 * switchable panels (the main territory view, domain selection and the loot matchup) and turns
 * button clicks into "loot" logic events. Replies arrive asynchronously through four event
 * subscriptions made in AwakeImpl, and their handlers repaint whichever panel is visible or show a
 * screen tip. While a domain is open, a one-second tick driven from UpdateImpl refreshes the
 * remaining session time and the growing award, and switches to the closed look once time runs
 * out. m_Domains, filled once from the domain config provider, backs every domain lookup by icon
 * and time type. Two order caches snapshot the role's team orders so that a cancelled edit can be
 * rolled back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    public class ChaosTerritory : UIBase
    {
        private const int c_PlayerMax = 4;

        /// <summary>
        /// Countdown in seconds until the next TickLogic refresh; starting at 1 means the first
        /// refresh comes about one second after the window begins updating.
        /// </summary>
        private float LastTickLogicTime = 1f;


        /// <summary>
        /// Panel roots. InitPanel switches the territory, tax and loot panels exclusively, while
        /// the team, record and partner panels are opened as overlays by their own click handlers.
        /// </summary>
        public GameObject goPSelf;
        public GameObject goPTerritory;
        public GameObject goPTax;
        public GameObject goPLoot;
        public GameObject goPTeam;
        public GameObject goPRecord;
        public GameObject goPPartner;

        public GameObject goBHistory;
        public GameObject goBRule;
        public GameObject goBTerritory;
        public GameObject goBLoot;

        /// <summary>
        /// Remaining-time line. It shows the countdown while a session is open and a status string
        /// while it is closed.
        /// </summary>
        public GameObject goLSurplusTime;
        public UILabel lblSurplusTime;

        /// <summary>
        /// Award preview. ShowOpenUI fills it with the amount earned so far and ShowCloseUI with
        /// the full configured amount.
        /// </summary>
        public GameObject goAwardFrame;
        public GameObject goAwardContent;
        public UILabel lblCostVitality;

        /// <summary>
        /// Paired widgets for the two domain choices on the tax panel. The "One" set matches
        /// ChooseType.One and m_Types[0], and the "Two" set matches ChooseType.Two and m_Types[1].
        /// </summary>
        public GameObject goOneFrame;
        public GameObject goTwoFrame;

        public GameObject goOnePisture;
        public GameObject goTwoPisture;

        public GameObject goOneAward;
        public GameObject goTwoAward;

        public GameObject goOneChoose;
        public GameObject goTwoChoose;

        public UILabel lblOneDes;
        public UILabel lblTwoDes;


        /// <summary>
        /// Check marks for the three ChooseTime options. Only one of them is active at a time, as
        /// set by UpdateChooseTime.
        /// </summary>
        public GameObject goCheckBox1;
        public GameObject goCheckBox2;
        public GameObject goCheckBox3;

        /// <summary>
        /// Captions for the time options. UpdateTime writes them with each time type's protect
        /// duration in hours.
        /// </summary>
        public UILabel[] lblCheckBox = new UILabel[3];


        /// <summary>
        /// Per-position slots for the matchup. goSelf index i shows LootOrder[i] and goTarget index
        /// i shows the target's FightOrder[i].
        /// </summary>
        public GameObject[] goSelf = new GameObject[4];
        public GameObject[] goTarget = new GameObject[4];

        public GameObject goLootAward;
        public UILabel lblMatchCost;

        /// <summary>
        /// Every loot domain config keyed by its Id, copied from the provider in InitData and
        /// searched linearly by icon and time type elsewhere.
        /// </summary>
        Dictionary<int, LootDomainConfig> m_Domains = new Dictionary<int, LootDomainConfig>();

        /// <summary>
        /// Which exclusive panel InitPanel shows.
        /// </summary>
        enum PanelType
        {
            Main,
            Tax,
            Loot,
        }
        /// <summary>
        /// The domain picked on the tax panel. The values start at 1 so that (int)value - 1 indexes
        /// m_Types.
        /// </summary>
        enum ChooseType
        {
            One = 1,
            Two = 2,
        }
        /// <summary>
        /// The duration option picked on the tax panel. Its numeric value is compared directly
        /// against LootDomainConfig.TimeType.
        /// </summary>
        enum ChooseTime
        {
            One = 1,
            Four = 2,
            Ten = 3,
        }
        private ChooseType m_ChooseType = ChooseType.One;
        private ChooseTime m_ChooseTime = ChooseTime.One;

        /// <summary>
        /// Up to two distinct domain icon names, built by InitTaxView. Position 0 backs choice One
        /// and position 1 backs choice Two.
        /// </summary>
        List<string> m_Types = new List<string>();
        /// <summary>
        /// Snapshots of the role's LootOrder and FightOrder, taken by FillCache when an edit panel
        /// opens and written back by the matching close handler to undo unsaved changes.
        /// </summary>
        private List<int> LootOrderCache = new List<int>();
        private List<int> FightOrderCache = new List<int>();
        /// <summary>
        /// Releases the event subscriptions made in AwakeImpl. An exception here is logged rather
        /// than rethrown, so teardown continues.
        /// </summary>
        protected override void OnDestroyImpl()
        {
            try
            {
                UnSubscribe();
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        protected override void OnEnableImpl()
        {
            try
            {
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Rebuilds m_Domains from the provider's full config set. Dictionary.Add throws if two
        /// configs share an Id.
        /// </summary>
        void InitData()
        {
            if (null != m_Domains)
            {
                m_Domains.Clear();
                foreach (var item in LootDomainConfigProvider.Instance.LootDomainConfigMgr.GetData())
                {
                    LootDomainConfig config = item.Value as LootDomainConfig;
                    m_Domains.Add(config.Id, config);
                }
            }
        }
        /// <summary>
        /// Registers the four loot reply handlers and then loads the domain configs. Each non-null
        /// subscription handle goes into the inherited m_EventList, alongside the UnSubscribe call
        /// in OnDestroyImpl. Replies to the events this window publishes come back through these
        /// handlers rather than through return values.
        /// </summary>
        protected override void AwakeImpl()
        {
            object obj = LogicForGfxThread.EventForGfx.Subscribe("loot_info_result", "loot", new MyAction(OnSyncLootInfo));
            if (null != obj) m_EventList.Add(obj);
            obj = LogicForGfxThread.EventForGfx.Subscribe<bool, LootOperateResult>("match_target_result", "loot", OnSyncMatchResult);
            if (null != obj) m_EventList.Add(obj);
            obj = LogicForGfxThread.EventForGfx.Subscribe<int, int, LootOperateResult>("sync_loot_award", "loot", HandleLootAward);
            if (null != obj) m_EventList.Add(obj);
            obj = LogicForGfxThread.EventForGfx.Subscribe<LootOperateResult>("sync_cost_vitality", "loot", HandleCostVitality);
            if (null != obj) m_EventList.Add(obj);
            if (null != LootOrderCache) LootOrderCache.Clear();
            if (null != FightOrderCache) LootOrderCache.Clear();
            InitData();
        }
        /// <summary>
        /// Asks the logic side for fresh loot info and immediately paints the main panel from
        /// whatever state is cached now. The reply then arrives through loot_info_result and
        /// OnSyncLootInfo repaints it.
        /// </summary>
        protected override void StartImpl()
        {
            try
            {
                LogicForGfxThread.PublishLogicEvent("query_loot_info", "loot");
                InitView();
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs once per frame. Exceptions from the tick are logged so that one bad frame does not
        /// stop later updates.
        /// </summary>
        protected override void UpdateImpl()
        {
            try
            {
                TickLogic();
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Handles loot_info_result. If the territory panel is showing, it is re-selected as the
        /// exclusive panel, and in every case the status widgets are refreshed from the new state.
        /// </summary>
        void OnSyncLootInfo()
        {
            if (NGUITools.GetActive(goPTerritory))
            {
                InitPanel(PanelType.Main);
            }
            FlushUIByInfo();
        }
        /// <summary>
        /// Handles match_target_result. On MatchSuccess, isShow true forces the loot panel open,
        /// while false only refreshes it if it is already visible, so a background match does not
        /// pull the player away from another panel. Any other result shows a failure tip.
        /// </summary>
        void OnSyncMatchResult(bool isShow, LootOperateResult result)
        {
            if (result == LootOperateResult.MatchSuccess)
            {
                if (isShow)
                {
                    InitPanel(PanelType.Loot);
                    InitLootView();
                }
                else
                {
                    if (NGUITools.GetActive(goPLoot))
                    {
                        InitPanel(PanelType.Loot);
                        InitLootView();
                    }
                }
            }
            else
            {
                string str = Dict.Get("StrDictionary_String_1047");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
        }

        /// <summary>
        /// Closes the window through the UI manager by its registered name.
        /// </summary>
        public void HideSelf()
        {
            UIManager.Instance.HideWindowByName("LootFrame");
        }
        /// <summary>
        /// Returns how many award items the domain of the given type has produced so far. When no
        /// session is open the full ItemNum is returned. While open, the amount grows linearly over
        /// ProtectTime, rounded up. For example, ItemNum 100, ProtectTime 3600 and 900 seconds
        /// elapsed give 100/3600*900 = 25, and 1 second elapsed gives 0.028, which rounds up to 1.
        /// Elapsed time that is zero, negative or past ProtectTime leaves retNum at 0, so the full
        /// ItemNum is returned. A missing role or state gives 0.
        /// </summary>
        internal int GetCurAward(int type)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return 0;
            LootStateInfo info = role.LootStateInfo;
            if (null == info) return 0;
            float retNum = 0;
            LootDomainConfig config = LootDomainConfigProvider.Instance.GetLootDomainConfig(type);
            if (null != config)
            {
                if (!info.IsOpen)
                {
                    return config.ItemNum;
                }
                TimeSpan delta = DateTime.Now - info.SessionStartTime;
                if (delta.TotalSeconds > 0 && delta.TotalSeconds <= config.ProtectTime && config.ProtectTime > 0)
                {
                    retNum = (float)config.ItemNum / (float)config.ProtectTime * (float)delta.TotalSeconds;
                }
            }
            return retNum > 0 ? (int)Math.Ceiling(retNum) : config.ItemNum;
        }

        /// <summary>
        /// Refreshes the open-session UI about once per second. The leftover overshoot is carried
        /// into the next interval: if a long frame drives the counter to -0.2, the next refresh
        /// waits 0.8 seconds, so refreshes do not drift later.
        /// </summary>
        private void TickLogic()
        {
            LastTickLogicTime -= Time.deltaTime;
            if (LastTickLogicTime <= 0.0f)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null == role) return;
                LootStateInfo info = role.LootStateInfo;
                if (null == info) return;
                // A closed session needs no per-second repaint, so only open sessions are
                // refreshed here.
                if (info.IsOpen)
                    ShowOpenUI(info);
                LastTickLogicTime = 1 - Math.Abs(LastTickLogicTime);
            }
        }

        /// <summary>
        /// Shows exactly one of the territory, tax and loot panels and hides the overlays that
        /// belong to the other panels.
        /// </summary>
        void InitPanel(PanelType type)
        {
            if (type == PanelType.Main)
            {
                NGUITools.SetActive(goPTerritory, true);
                NGUITools.SetActive(goPTax, false);
                NGUITools.SetActive(goPLoot, false);
                NGUITools.SetActive(goPRecord, false);
                NGUITools.SetActive(goPTeam, false);
            }
            else if (type == PanelType.Tax)
            {
                NGUITools.SetActive(goPTerritory, false);
                NGUITools.SetActive(goPTax, true);
                NGUITools.SetActive(goPLoot, false);
                NGUITools.SetActive(goPTeam, false);
                NGUITools.SetActive(goPRecord, false);
                NGUITools.SetActive(goPPartner, false);
            }
            else if (type == PanelType.Loot)
            {
                NGUITools.SetActive(goPTerritory, false);
                NGUITools.SetActive(goPTax, false);
                NGUITools.SetActive(goPLoot, true);
                NGUITools.SetActive(goPTeam, false);
                NGUITools.SetActive(goPRecord, false);
                NGUITools.SetActive(goPPartner, false);
            }
        }
        /// <summary>
        /// Formats the time left until end as hours, minutes and seconds, with whole days folded
        /// into hours. For example, 1 day, 2 hours and 5 minutes remaining gives hours 26 and
        /// minutes 5.
        /// </summary>
        string GenerateSurplusTime(DateTime end)
        {
            TimeSpan delta = end - DateTime.Now;
            string format = Dict.Get("StrDictionary_String_1036");
            string str = string.Format(format, delta.Days * 24 + delta.Hours, delta.Minutes, delta.Seconds);
            // Once the end time has passed, the session is marked closed locally and the UI is
            // switched to the closed look, without waiting for the server to report it. The
            // formatted string is still returned, but ShowOpenUI discards it because of its IsOpen
            // check.
            if (delta.TotalSeconds <= 0)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null != role)
                {
                    LootStateInfo info = role.LootStateInfo;
                    if (null != info)
                    {
                        info.IsOpen = false;
                        FlushUIByInfo();
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Paints the open-session state: the countdown, the award earned so far from GetCurAward,
        /// and the vitality cost. The countdown is formatted first because formatting may close the
        /// session, in which case this method stops and leaves the closed UI that FlushUIByInfo has
        /// already drawn.
        /// </summary>
        void ShowOpenUI(LootStateInfo info)
        {
            string surplus = GenerateSurplusTime(info.SessionEndTime);
            if (!info.IsOpen) return;
            lblSurplusTime.text = surplus;
            NGUITools.SetActive(goLSurplusTime, true);

            LootDomainConfig domain = LootDomainConfigProvider.Instance.GetLootDomainConfig(info.DomainType);
            if (null != domain)
            {
                ItemConfig item = ItemConfigProvider.Instance.GetItemConfig(domain.ItemId);
                if (null != item)
                {
                    int awardNum = GetCurAward(info.DomainType);
                    // The item icon is set with the current amount, and the icon's "Label" child
                    // is then overwritten with the same number so the count shown stays in step
                    // with the per-second recalculation.
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goAwardContent, item.m_ItemId, awardNum);
                    Transform trLabel = goAwardContent.transform.Find("Label");
                    if (null != trLabel)
                    {
                        UILabel lbLabel = trLabel.GetComponent<UILabel>();
                        if (null != lbLabel)
                        {
                            lbLabel.text = awardNum.ToString();
                        }
                    }
                }
            }
            NGUITools.SetActive(goAwardFrame, true);
            lblCostVitality.text = LobbyClient.Instance.CurrentRole.LootStateInfo.BaseConfig.CostVitality.ToString();
        }

        /// <summary>
        /// Paints the closed-session state. If the award has already been collected, the award
        /// frame is hidden and a status string is shown. Otherwise the full configured amount is
        /// shown as an award still waiting to be claimed.
        /// </summary>
        void ShowCloseUI(LootStateInfo info)
        {
            if (info.IsGetAward)
            {
                lblSurplusTime.text = Dict.Get("StrDictionary_String_1041");
                NGUITools.SetActive(goLSurplusTime, true);
                NGUITools.SetActive(goAwardFrame, false);
                lblCostVitality.text = LobbyClient.Instance.CurrentRole.LootStateInfo.BaseConfig.CostVitality.ToString();
            }
            else
            {
                lblSurplusTime.text = Dict.Get("StrDictionary_String_1035");
                NGUITools.SetActive(goLSurplusTime, true);
                LootDomainConfig domain = LootDomainConfigProvider.Instance.GetLootDomainConfig(info.DomainType);
                if (null != domain)
                {
                    ItemConfig item = ItemConfigProvider.Instance.GetItemConfig(domain.ItemId);
                    if (null != item)
                    {
                        int awardNum = domain.ItemNum;
                        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goAwardContent, item.m_ItemId, awardNum);
                    }
                }
                NGUITools.SetActive(goAwardFrame, true);
                lblCostVitality.text = LobbyClient.Instance.CurrentRole.LootStateInfo.BaseConfig.CostVitality.ToString();
            }
        }

        /// <summary>
        /// Selects the open or closed painter from the role's loot state and does nothing if no
        /// role or state exists. Called after every info sync and whenever the session closes
        /// locally.
        /// </summary>
        void FlushUIByInfo()
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            LootStateInfo info = role.LootStateInfo;
            if (null == info) return;
            if (info.IsOpen)
            {
                ShowOpenUI(info);
            }
            else
            {
                ShowCloseUI(info);
            }
        }

        /// <summary>
        /// Shows the main panel and paints it from the current state. Used at start and after an
        /// award has been collected.
        /// </summary>
        void InitView()
        {
            InitPanel(PanelType.Main);
            FlushUIByInfo();
        }
        /// <summary>
        /// Fills the first choice's picture and award from the first domain config whose icon
        /// matches name. The description label is cleared.
        /// </summary>
        void FillOne(string name)
        {
            foreach (var key in m_Domains)
            {
                LootDomainConfig config = key.Value;
                if (config.Icon == name)
                {
                    UISprite pic = goOnePisture.GetComponent<UISprite>();
                    if (null != pic)
                    {
                        pic.spriteName = config.Icon;
                    }
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goOneAward, config.ItemId, config.ItemNum);
                    lblOneDes.text = string.Empty;
                    break;
                }
            }
        }

        /// <summary>
        /// Same as FillOne but for the second choice's widgets.
        /// </summary>
        void FillTwo(string name)
        {
            foreach (var key in m_Domains)
            {
                LootDomainConfig config = key.Value;
                if (config.Icon == name)
                {
                    UISprite pic = goTwoPisture.GetComponent<UISprite>();
                    if (null != pic)
                    {
                        pic.spriteName = config.Icon;
                    }
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goTwoAward, config.ItemId, config.ItemNum);
                    lblTwoDes.text = string.Empty;
                    break;
                }
            }
        }
        /// <summary>
        /// Repaints the picture and award of the currently chosen domain for the currently chosen
        /// duration. It needs m_Types to already hold an entry at (int)m_ChooseType - 1, which
        /// InitTaxView builds before it calls this. If no config matches both the icon and the time
        /// type, nothing changes.
        /// </summary>
        void UpdateItemIcon()
        {
            foreach (var key in m_Domains)
            {
                LootDomainConfig config = key.Value;
                string str1 = m_Types[(int)m_ChooseType - 1];
                if (config.Icon == str1 && config.TimeType == (int)m_ChooseTime)
                {
                    GameObject width = null;
                    GameObject award = null;
                    if (m_ChooseType == ChooseType.One)
                    {
                        width = goOnePisture;
                        award = goOneAward;
                    }
                    else
                    {
                        width = goTwoPisture;
                        award = goTwoAward;
                    }
                    if (null != width && null != award)
                    {
                        UISprite pic = width.GetComponent<UISprite>();
                        pic.spriteName = config.Icon;
                        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, award, config.ItemId, config.ItemNum);
                    }
                }
            }
        }
        /// <summary>
        /// Highlights the chosen domain and refreshes its award for the current duration.
        /// </summary>
        void UpdateChooseType()
        {
            if (m_ChooseType == ChooseType.One)
            {
                NGUITools.SetActive(goOneChoose, true);
                NGUITools.SetActive(goTwoChoose, false);
            }
            else
            {
                NGUITools.SetActive(goOneChoose, false);
                NGUITools.SetActive(goTwoChoose, true);
            }
            UpdateItemIcon();
        }
        /// <summary>
        /// Shows the check mark for the chosen duration, then refreshes the chosen domain's award
        /// and the duration captions.
        /// </summary>
        void UpdateChooseTime()
        {
            if (m_ChooseTime == ChooseTime.One)
            {
                NGUITools.SetActive(goCheckBox1, true);
                NGUITools.SetActive(goCheckBox2, false);
                NGUITools.SetActive(goCheckBox3, false);
            }
            else if (m_ChooseTime == ChooseTime.Four)
            {
                NGUITools.SetActive(goCheckBox1, false);
                NGUITools.SetActive(goCheckBox2, true);
                NGUITools.SetActive(goCheckBox3, false);
            }
            else if (m_ChooseTime == ChooseTime.Ten)
            {
                NGUITools.SetActive(goCheckBox1, false);
                NGUITools.SetActive(goCheckBox2, false);
                NGUITools.SetActive(goCheckBox3, true);
            }
            UpdateItemIcon();
            UpdateTime();
        }
        /// <summary>
        /// Writes one caption per distinct TimeType across all domains, using the ProtectTime of
        /// the first config seen for that type, converted to hours. For example, 7200 seconds gives
        /// "2" and 5400 gives "1.5", each followed by the localized suffix. Captions follow the
        /// order in which the dictionary enumerates its entries, and a null label is skipped
        /// without using up an index.
        /// </summary>
        void UpdateTime()
        {
            Dictionary<int, int> dictTime = new Dictionary<int, int>();
            foreach (var key in m_Domains)
            {
                LootDomainConfig config = key.Value;
                int xxs;
                if (!dictTime.TryGetValue(config.TimeType, out xxs))
                {
                    dictTime.Add(config.TimeType, config.ProtectTime);
                }
            }

            if (dictTime.Count <= 0)
            {
                return;
            }
            string str = Dict.Get("StrDictionary_String_1050");
            int index = 0;
            foreach (var key in dictTime)
            {
                float hour = (float)key.Value / 3600;
                if (null != lblCheckBox[index])
                {
                    lblCheckBox[index].text = hour.ToString() + str;
                    index++;
                }
            }
        }
        /// <summary>
        /// Builds m_Types from the first two distinct icons met in m_Domains and fills both
        /// choices. With fewer than two distinct icons it returns early and leaves the tax panel
        /// unfilled, because both choices and the index arithmetic in UpdateItemIcon and
        /// OnClickSetPartner need two entries.
        /// </summary>
        void InitTaxView()
        {
            m_Types.Clear();
            foreach (var key in m_Domains)
            {
                LootDomainConfig config = key.Value;
                if (!m_Types.Contains(config.Icon))
                {
                    m_Types.Add(config.Icon);
                }
                if (m_Types.Count >= 2) break;
            }
            if (m_Types.Count < 2) return;

            FillOne(m_Types[0]);
            FillTwo(m_Types[1]);
            UpdateChooseType();
            UpdateChooseTime();
        }
        /// <summary>
        /// Each duration or domain button stores the selection and repaints the dependent widgets;
        /// nothing is sent to the logic side until OnClickSetPartner confirms.
        /// </summary>
        public void OnClickCheckBox1()
        {
            m_ChooseTime = ChooseTime.One;
            UpdateChooseTime();
        }
        public void OnClickCheckBox2()
        {
            m_ChooseTime = ChooseTime.Four;
            UpdateChooseTime();
        }
        public void OnClickCheckBox3()
        {
            m_ChooseTime = ChooseTime.Ten;
            UpdateChooseTime();
        }
        public void OnClickChooseType1()
        {
            m_ChooseType = ChooseType.One;
            UpdateChooseType();
        }
        public void OnClickChooseType2()
        {
            m_ChooseType = ChooseType.Two;
            UpdateChooseType();
        }

        /// <summary>
        /// Handles the tax button in three ways. An open session shows a tip and changes nothing. A
        /// closed session with the award already collected opens domain selection. A closed session
        /// with an unclaimed award publishes get_award, and the outcome arrives later through
        /// sync_loot_award and HandleLootAward.
        /// </summary>
        public void OnClickTax()
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            LootStateInfo info = role.LootStateInfo;
            if (null == info) return;
            if (info.IsOpen)
            {
                string str = Dict.Get("StrDictionary_String_1037");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
            else
            {
                if (info.IsGetAward)
                {
                    InitPanel(PanelType.Tax);
                    InitTaxView();
                }
                else
                {
                    LogicForGfxThread.PublishLogicEvent("get_award", "loot");
                }
            }
        }
        /// <summary>
        /// Snapshots both team orders before the partner panel opens, so that
        /// OnClickCloseSetPartner can restore FightOrder if the edit is abandoned.
        /// </summary>
        public void OnOpenDomain()
        {
            FillCache();
            NGUITools.SetActive(goPPartner, true);
        }
        /// <summary>
        /// Returns the portrait sprite name for a hero config, or an empty string when the hero id
        /// is unknown.
        /// </summary>
        string GetHeroHeadSpName(int heroId)
        {
            PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
            if (null != config) return config.m_Portrait;
            return string.Empty;
        }
        /// <summary>
        /// Shows the player themself in goSelf[pos]: hero portrait, nickname and fighting score.
        /// Positions past the slot array are ignored. It returns early if the portrait node is
        /// missing, so the name and score are then left as they were.
        /// </summary>
        void SetSelfInfo(int pos)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role || pos >= goSelf.Length) return;
            string sp = GetHeroHeadSpName(role.HeroId);
            Transform trPic = goSelf[pos].transform.Find("Partner/portrait");
            if (null == trPic) return;
            UISprite spPic = trPic.GetComponent<UISprite>();
            if (null != spPic)
            {
                spPic.spriteName = sp;
            }
            NGUITools.SetActive(trPic.gameObject, true);
            trPic = goSelf[pos].transform.Find("Partner/name");
            UILabel labelName = trPic.GetComponent<UILabel>();
            if (null != labelName)
            {
                labelName.text = role.Nickname;
            }
            trPic = goSelf[pos].transform.Find("Partner/Fighting");
            if (null != trPic)
            {
                NGUITools.SetActive(trPic.gameObject, true);
            }
            trPic = goSelf[pos].transform.Find("Partner/Fighting/fighting_value");
            labelName = trPic.GetComponent<UILabel>();
            if (null != labelName)
            {
                labelName.text = role.FightingScore.ToString();
            }
        }
        /// <summary>
        /// Shows the matched opponent in goTarget[pos] with the same layout as SetSelfInfo, taking
        /// the portrait, nickname and score from LootTarget.
        /// </summary>
        void SetTargetInfo(int pos)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            LootStateInfo info = role.LootStateInfo;
            if (null == info) return;
            LootTargetInfo target = info.LootTarget;
            if (null == target) return;
            string sp = GetHeroHeadSpName(target.HeroId);
            Transform trPic = goTarget[pos].transform.Find("Partner/portrait");
            if (null == trPic) return;
            UISprite spPic = trPic.GetComponent<UISprite>();
            if (null != spPic)
            {
                spPic.spriteName = sp;
            }
            NGUITools.SetActive(trPic.gameObject, true);
            trPic = goTarget[pos].transform.Find("Partner/name");
            UILabel labelName = trPic.GetComponent<UILabel>();
            if (null != labelName)
            {
                labelName.text = target.Nickname;
            }
            trPic = goTarget[pos].transform.Find("Partner/Fighting");
            NGUITools.SetActive(trPic.gameObject, true);
            trPic = goTarget[pos].transform.Find("Partner/Fighting/fighting_value");
            labelName = trPic.GetComponent<UILabel>();
            if (null != labelName)
            {
                labelName.text = target.FightingScore.ToString();
            }
        }

        /// <summary>
        /// Finds the partner with the given id in partners and lets the slot's UIPartnerSlot paint
        /// it, then makes the portrait and fighting nodes visible again after ClearPanel hid them.
        /// If the id is absent, or the slot has no Partner node or component, the slot stays
        /// cleared.
        /// </summary>
        void SetSelfPartnerInfo(int pos, int id, List<PartnerInfo> partners)
        {
            foreach (var partner in partners)
            {
                if (partner.Id == id)
                {
                    Transform trObj = goSelf[pos].transform.Find("Partner");
                    if (null == trObj) break;
                    UIPartnerSlot slot = trObj.GetComponent<UIPartnerSlot>();
                    if (null == slot) break;
                    slot.InitPartnerInfo(partner);
                    trObj = goSelf[pos].transform.Find("Partner/portrait");
                    if (null != trObj)
                    {
                        NGUITools.SetActive(trObj.gameObject, true);
                    }
                    trObj = goSelf[pos].transform.Find("Partner/Fighting");
                    NGUITools.SetActive(trObj.gameObject, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Same as SetSelfPartnerInfo but for the opponent's slots, using the partner list that
        /// comes with the target.
        /// </summary>
        void SetTargetPartnerInfo(int pos, int id, List<PartnerInfo> partners)
        {
            foreach (var partner in partners)
            {
                if (partner.Id == id)
                {
                    Transform trObj = goTarget[pos].transform.Find("Partner");
                    if (null == trObj) break;
                    UIPartnerSlot slot = trObj.GetComponent<UIPartnerSlot>();
                    if (null == slot) break;
                    slot.InitPartnerInfo(partner);
                    trObj = goTarget[pos].transform.Find("Partner/portrait");
                    if (null != trObj)
                    {
                        NGUITools.SetActive(trObj.gameObject, true);
                    }
                    trObj = goTarget[pos].transform.Find("Partner/Fighting");
                    NGUITools.SetActive(trObj.gameObject, true);
                    break;
                }
            }
        }
        /// <summary>
        /// Returns one slot to its empty look: it resets the frame sprite, hides the portrait and
        /// fighting nodes and blanks both labels. It stops early if the Partner or portrait node is
        /// missing.
        /// </summary>
        void EraseInfo(GameObject go)
        {
            Transform trBack = go.transform.Find("Partner");
            if (null == trBack) return;
            UIButton btn = trBack.GetComponent<UIButton>();
            if (null != btn)
            {
                btn.normalSprite = "SEquipFrame1";
            }
            trBack = go.transform.Find("Partner/portrait");
            if (null == trBack) return;
            NGUITools.SetActive(trBack.gameObject, false);
            trBack = go.transform.Find("Partner/name");
            UILabel labelName = trBack.GetComponent<UILabel>();
            if (null != labelName)
            {
                labelName.text = string.Empty;
            }
            trBack = go.transform.Find("Partner/Fighting");
            NGUITools.SetActive(trBack.gameObject, false);
            trBack = go.transform.Find("Partner/Fighting/fighting_value");
            labelName = trBack.GetComponent<UILabel>();
            if (null != labelName)
            {
                labelName.text = string.Empty;
            }
        }
        /// <summary>
        /// Empties every slot on both sides, so that positions beyond the current order lengths do
        /// not keep an earlier matchup.
        /// </summary>
        void ClearPanel()
        {
            foreach (var go in goSelf)
            {
                EraseInfo(go);
            }
            foreach (var go in goTarget)
            {
                EraseInfo(go);
            }
        }
        /// <summary>
        /// Paints the loot matchup: the match cost, the reward icon, then each side's order. The
        /// reward uses the player's own LootType when it is positive and otherwise the target's
        /// DomainType, with Income as the amount. In either order, a positive entry is a partner id
        /// and zero or less stands for the player or opponent in person. It does nothing unless the
        /// role, its LootOrder, the target and the target's FightOrder all exist.
        /// </summary>
        void InitLootView()
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            LootStateInfo info = role.LootStateInfo;
            if (null == info || null == info.LootOrder) return;
            LootTargetInfo target = info.LootTarget;
            if (null == target || null == target.FightOrder) return;
            lblMatchCost.text = info.BaseConfig.CostMatch.ToString();

            string str = Dict.Get("StrDictionary_String_1051");
            LootDomainConfig config = LootDomainConfigProvider.Instance.GetLootDomainConfig(info.LootType <= 0 ? target.DomainType : info.LootType);
            if (null != config)
            {
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goLootAward, config.ItemId, info.Income);
            }
            NGUITools.SetActive(goLootAward, true);

            ClearPanel();
            for (int i = 0; i < info.LootOrder.Count; ++i)
            {
                int id = info.LootOrder[i];
                if (id > 0)
                {
                    List<PartnerInfo> partners = role.PartnerStateInfo.GetAllPartners();
                    SetSelfPartnerInfo(i, id, partners);
                }
                else
                {
                    SetSelfInfo(i);
                }
            }

            for (int i = 0; i < target.FightOrder.Count; ++i)
            {
                int id = target.FightOrder[i];
                if (id > 0)
                {
                    SetTargetPartnerInfo(i, id, target.FightPartners);
                }
                else
                {
                    SetTargetInfo(i);
                }
            }
        }

        /// <summary>
        /// With a target already matched, this only opens the loot panel. Otherwise it publishes
        /// cost_vitality, and HandleCostVitality reports a failure or demotion.
        /// </summary>
        public void OnClickLoot()
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            LootStateInfo info = role.LootStateInfo;
            if (null == info) return;
            if (null != info.LootTarget)
            {
                InitPanel(PanelType.Loot);
                InitLootView();
            }
            else
            {
                LogicForGfxThread.PublishLogicEvent("cost_vitality", "loot");
            }
        }
        /// <summary>
        /// Requests a new opponent. The result comes back through match_target_result and
        /// OnSyncMatchResult.
        /// </summary>
        public void OnClickChangeTarget()
        {
            try
            {
                LogicForGfxThread.PublishLogicEvent("match_target", "loot");
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Starts the loot only when a target exists. If the role already holds 128 or more items,
        /// it asks for confirmation through a two-button dialog whose answer goes to StartCallback,
        /// and otherwise it publishes start_loot straight away.
        /// </summary>
        public void OnClickStartLoot()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null == role || null == role.Items) return;
                LootStateInfo info = role.LootStateInfo;
                if (null == info) return;
                if (null == info.LootTarget) return;
                int num = role.Items.Count;
                int limitNum = 128 - num;
                if (limitNum > 0)
                {
                    LogicForGfxThread.PublishLogicEvent("start_loot", "loot");
                }
                else
                {
                    MyAction<int> del = new MyAction<int>(StartCallback);
                    DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, del, "StrDictionary_String_902", 1);//背包空间不足
                }
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Dialog answer for starting with a full bag. A value of 2 abandons the start, and any
        /// other value starts the loot. Role and target are checked again because they may have
        /// changed while the dialog was open.
        /// </summary>
        void StartCallback(int param)
        {
            if (param == 2)
            {
                return;
            }
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            LootStateInfo info = role.LootStateInfo;
            if (null == info) return;
            if (null == info.LootTarget) return;
            LogicForGfxThread.PublishLogicEvent("start_loot", "loot");
        }
        /// <summary>
        /// Copies the role's current FightOrder and LootOrder into the caches, clearing them first
        /// so an earlier snapshot never lingers. An empty or null order leaves its cache empty.
        /// </summary>
        void FillCache()
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role) return;
            if (null == role.LootStateInfo) return;
            if (null != FightOrderCache)
            {
                FightOrderCache.Clear();
                if (null != role.LootStateInfo.FightOrder && role.LootStateInfo.FightOrder.Count > 0)
                {
                    FightOrderCache.AddRange(role.LootStateInfo.FightOrder);
                }
            }
            if (null != LootOrderCache)
            {
                LootOrderCache.Clear();
                if (null != role.LootStateInfo.LootOrder && role.LootStateInfo.LootOrder.Count > 0)
                {
                    LootOrderCache.AddRange(role.LootStateInfo.LootOrder);
                }
            }
        }
        /// <summary>
        /// Snapshots the orders before the team overlay opens, so that OnClickCloseTeam can roll
        /// back any edits.
        /// </summary>
        public void OnClickChangeTeam()
        {
            try
            {
                FillCache();
                NGUITools.SetActive(goPTeam, true);
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows or hides the record overlay. Both do nothing when there is no current role.
        /// </summary>
        public void OnClickHistory()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null == role) return;
                NGUITools.SetActive(goPRecord, true);
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        public void OnCloseHistory()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null == role) return;
                NGUITools.SetActive(goPRecord, false);
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Commits the attack order. An empty LootOrder is refused with a tip. Otherwise
        /// change_loot_order is published, the team overlay is closed and the matchup is repainted
        /// from the local order, without waiting for a reply.
        /// </summary>
        public void OnClickSetTeam()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null == role) return;
                LootStateInfo info = role.LootStateInfo;
                if (null == info || null == info.LootOrder) return;
                if (info.LootOrder.Count <= 0)
                {
                    string str = Dict.Get("StrDictionary_String_1039");
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
                    return;
                }

                LogicForGfxThread.PublishLogicEvent("change_loot_order", "loot");
                NGUITools.SetActive(goPTeam, false);
                InitLootView();
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Cancels team editing by writing the cached LootOrder back into the role's live list and
        /// emptying the cache. If any piece is missing the order is left as it is, and the overlay
        /// closes either way.
        /// </summary>
        public void OnClickCloseTeam()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null != role && null != LootOrderCache && null != role.LootStateInfo && null != role.LootStateInfo.LootOrder)
                {
                    role.LootStateInfo.LootOrder.Clear();
                    role.LootStateInfo.LootOrder.AddRange(LootOrderCache);
                    LootOrderCache.Clear();
                }
                NGUITools.SetActive(goPTeam, false);
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Confirms the defense setup and opens the chosen domain. An empty FightOrder is refused
        /// with a tip. The domain id is the first config whose icon matches the chosen domain and
        /// whose TimeType matches the chosen duration; if none matches, id stays 0. The dialog text
        /// shows the domain's name and its protect time in hours, for example 10800 seconds as 3.
        /// </summary>
        public void OnClickSetPartner()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null == role) return;
                LootStateInfo info = role.LootStateInfo;
                if (null == info || null == info.FightOrder) return;
                if (info.FightOrder.Count <= 0)
                {
                    string str = Dict.Get("StrDictionary_String_1039");
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
                    return;
                }
                int id = 0;
                string target = m_Types[(int)m_ChooseType - 1];
                foreach (var key in m_Domains)
                {
                    LootDomainConfig config = key.Value;
                    if (config.Icon == target && config.TimeType == (int)m_ChooseTime)
                    {
                        id = config.Id;
                        break;
                    }
                }
                LootDomainConfig config1 = LootDomainConfigProvider.Instance.GetLootDomainConfig(id);
                if (null == config1) return;
                float hour = config1.ProtectTime / 3600f;
                string tips = Dict.Get("StrDictionary_String_1049");
                string ok = Dict.Get("StrDictionary_String_5");
                string cancel = Dict.Get("StrDictionary_String_10");
                string desc = string.Format(tips, Dict.Get(config1.Name), hour);
                // Button 1 confirms only for a positive id: it publishes the defense order, the
                // domain to open and then query_loot_info, so that the loot_info_result reply
                // handled by OnSyncLootInfo can reflect both. Button 2 only closes the overlay.
                // Both return to the main panel.
                LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", desc, null, ok, cancel,
                    new MyAction<int>(btn =>
                    {
                        if (btn == 1)
                        {
                            if (id > 0)
                            {
                                LogicForGfxThread.PublishLogicEvent("change_defense_order", "loot");
                                LogicForGfxThread.PublishLogicEvent("open_domain", "loot", id);
                                LogicForGfxThread.PublishLogicEvent("query_loot_info", "loot");
                                NGUITools.SetActive(goPPartner, false);
                                InitPanel(PanelType.Main);
                                InitLootView();
                            }

                        }
                        else if (btn == 2)
                        {
                            NGUITools.SetActive(goPPartner, false);
                            InitPanel(PanelType.Main);
                            InitLootView();
                        }
                    }), false
                );
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Opens the rule window and tells it to show the rules for MatchSceneEnum.Trial.
        /// </summary>
        public void OnClickRule()
        {
            UIManager.Instance.ShowWindowByName("TrialRuleIntro");
            GameObject obj = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
            if (obj != null)
            {
                TrialRuleIntro script = obj.GetComponent<TrialRuleIntro>();
                if (script != null)
                {
                    script.UpdateData(MatchSceneEnum.Trial);
                }
            }
        }


        /// <summary>
        /// Handles sync_cost_vitality. Only the failure and demotion results show a tip, and any
        /// other result is ignored here.
        /// </summary>
        void HandleCostVitality(LootOperateResult result)
        {
            if (result == LootOperateResult.CostVitalityFailed)
            {
                string str = Dict.Get("StrDictionary_String_1048");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
            else if (result == LootOperateResult.Demoted)
            {
                string str = Dict.Get("StrDictionary_String_1053");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
        }
        /// <summary>
        /// Handles sync_loot_award. On Success in the main city scene, it repaints the main panel
        /// and shows the award window with a one-item list; outside that scene it only calls
        /// UISystemTip.CheckActivity. The full-bag, wrong-scene and demotion results each show
        /// their own tip.
        /// </summary>
        void HandleLootAward(int itemid, int itemnum, LootOperateResult result)
        {
            if (result == LootOperateResult.Success)
            {
                if (UIDataCache.Instance.IsMainciytScene())
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    List<int> id = new List<int>();
                    List<int> num = new List<int>();
                    id.Add(itemid);
                    num.Add(itemnum);
                    InitView();
                    UIManager.Instance.ShowWindowByName("TaskAward");
                    GameObject awardGO = UIManager.Instance.GetWindowGoByName("TaskAward");
                    if (awardGO != null)
                    {
                        TaskAward awardScript = awardGO.GetComponent<TaskAward>();
                        awardScript.SetAwardForLoot(0, 0, 0, id, num);
                    }
                }
                UISystemTip.CheckActivity(false);
            }
            else if (result == LootOperateResult.NoBackPacket)
            {
                string str = Dict.Get("StrDictionary_String_1044");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
            else if (result == LootOperateResult.SceneNameError)
            {
                string str = Dict.Get("StrDictionary_String_1037");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
            else if (result == LootOperateResult.Demoted)
            {
                string str = Dict.Get("StrDictionary_String_57");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0));
            }
        }
        /// <summary>
        /// Cancels partner editing by restoring FightOrder from the cache taken in OnOpenDomain and
        /// emptying the cache. The overlay closes even if there was nothing to restore.
        /// </summary>
        public void OnClickCloseSetPartner()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null != role && null != FightOrderCache && null != role.LootStateInfo && null != role.LootStateInfo.FightOrder)
                {
                    role.LootStateInfo.FightOrder.Clear();
                    role.LootStateInfo.FightOrder.AddRange(FightOrderCache);
                    FightOrderCache.Clear();
                }
                NGUITools.SetActive(goPPartner, false);
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
