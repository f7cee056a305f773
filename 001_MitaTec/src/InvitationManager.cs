/*
 * Runs the invitation panel: the invitee count, the player's own code or a level hint, an input
 * for entering another player's code, and a grid of type-2 rewards. Init turns the reward configs
 * into InvitationReward state records in m_bagCardList, sorts them, and creates one grid child per
 * record in m_RankObjList. Three subscribed events bring server results. Their handlers reread the
 * role's invite data, pop the TaskAward window with the reward split into gold, bound card and
 * other items, and update record states. They then re-sort and rebuild the grid and recheck the
 * tab badge. InvitationReward derives each record's claim state from the role's received list and
 * over-level counts.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// 邀请管理器
/// </summary>
public class InvitationManager : UIBase
{
    public UILabel m_InviteeNum;
    public GameObject m_baoxiang_1;
    public GameObject m_baoxiang_2;
    public UIInput m_Input;
    public UIButton m_InputBtn;
    public UISprite m_IconReward;
    public UIGrid m_UiGrid;
    public UILabel m_CodeLabel;
    public GameObject goInviteTip;

    /// <summary>
    /// Cached from role.MyInviteInfo in Init, HandlerInvitResult and HandlerInviteUpdate;
    /// ResetPanelShow and the handlers write it to m_InviteeNum.
    /// </summary>
    int m_nInviteeNum = 0;
    /// <summary>
    /// True once the role has entered a code; ResetPanelShow then swaps m_baoxiang_1 for
    /// m_baoxiang_2 and hides the input and its button.
    /// </summary>
    bool m_bHaveInputCode = false;
    /// <summary>
    /// True when the role's level reaches the level LevelLockProvider returns for c_ShowCodeLvId;
    /// until then the code label shows a formatted hint with that level instead of m_InviteCode.
    /// </summary>
    bool m_bShowCode = false; 
    string m_InviteCode = string.Empty;
    private const string c_CardPath = "UI/Friend/AwardItem";
    private const int c_ShowCodeLvId = 55;
    /// <summary>
    /// Trimmed input longer than this is rejected in OnClickInvite with a tip, and no request is
    /// published.
    /// </summary>
    private const int c_CodeLength = 15;
    /// <summary>
    /// ID of the ParaListConfig whose m_IntValue is the item ID drawn into m_IconReward.
    /// </summary>
    private const int c_InviterIconId = 1;

    /// <summary>
    /// List item objects are destroyed and removed by ClearItem before each rebuild adds new
    /// children.
    /// </summary>
    private List<GameObject> m_RankObjList = new List<GameObject>();//Item 对象列表
    /// <summary>
    /// Reward state records; InitGridItem adds one grid child per non-null entry in list order, so
    /// sorting this list sets the order of the children.
    /// </summary>
    private List<InvitationReward> m_bagCardList = new List<InvitationReward>();//当前背包 卡列表

    protected override void StartImpl()
    {
    }

    protected override void AwakeImpl()
    {
        try
        {
            // 绑定事件
            AddSubscribe();

            // Init reads LobbyClient's current role and the reward config provider. With no role
            // the records are still built, but each one is left at Achieve_None.
            Init();
        }
        catch (System.Exception ex1)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex1.Message, ex1.StackTrace);
        }
    }

    public override void UnSubscribe()
    {
        base.UnSubscribe();
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception ex1)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex1.Message, ex1.StackTrace);
        }

    }

    void AddSubscribe()
    {
        object _event = null;

        // Each handle is kept in m_EventList so it can be released on destroy. The first two
        // events carry a result code and a reward ID; ge_invite_update carries none.
        _event = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_invite_result", "ui", HandlerInvitResult);
        if (null != _event)
        {
            m_EventList.Add(_event);
        }

        _event = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_invite_reward_result", "ui", HandlerInviteRewardResult);
        if (null != _event)
        {
            m_EventList.Add(_event);
        }

        _event = LogicForGfxThread.EventForGfx.Subscribe("ge_invite_update", "ui", HandlerInviteUpdate);
        if (null != _event)
        {
            m_EventList.Add(_event);
        }
    }

    /// <summary>
    /// On result 0 it reloads the cached invite fields, shows the reward for nRewardID, and
    /// rechecks the badge. It then resets the panel and shows a success tip. Any other code only
    /// shows a tip chosen by that code, with a fallback tip for codes not listed. A missing reward
    /// config returns early, so neither the panel reset nor the success tip happens.
    /// </summary>
    private void HandlerInvitResult(int nRet, int nRewardID)
    {
        if (nRet == 0)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role != null && null != role.MyInviteInfo)
            {
                m_nInviteeNum = role.MyInviteInfo.InviteeCount;
                m_bHaveInputCode = role.MyInviteInfo.IsInvited;
                m_InviteCode = role.MyInviteInfo.InviteCode;
                
                m_InviteeNum.text = m_nInviteeNum.ToString();
                int nShowLv = LevelLockProvider.Instance.GetLevelById(c_ShowCodeLvId);
                // Example: if the lock level is 20, a level 20 role gets m_bShowCode true and a
                // level 19 role gets false.
                m_bShowCode = (role.Level >= nShowLv) ? true : false;

                InviteRewardConfig reward = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(nRewardID);
                if (null == reward)
                {
                    return;
                }
                int nBindYueKa = 0;
                int nGold = 0;
                List<int> listItemId = new List<int>();
                List<int> listItemCount = new List<int>();
                // A slot counts only if both its ID and its count are positive. IDs 101 and 102
                // overwrite rather than add to their totals, and other items are appended in slot
                // order to the two parallel lists. Example: slots {101×500, 2001×3, 0×5, 102×1}
                // give nGold 500, nBindYueKa 1, IDs [2001] and counts [3].
                for (int i = 0; i < 4; i++)//最大道具个数为4个m_ItemsID[4]
                {
                    if (reward.m_ItemsId[i] > 0 && reward.m_ItemsCount[i] > 0)
                    {
                        if (reward.m_ItemsId[i] == 101)//金币ID 101
                        {
                            nGold = reward.m_ItemsCount[i];
                        }
                        else if (reward.m_ItemsId[i] == 102)//绑定约卡ID 102
                        {
                            nBindYueKa = reward.m_ItemsCount[i];
                        }
                        else
                        {
                            listItemId.Add(reward.m_ItemsId[i]);
                            listItemCount.Add(reward.m_ItemsCount[i]);
                        }
                    }
                }

                //弹出奖励界面
                UIManager.Instance.ShowWindowByName("TaskAward");
                // The window is shown before its GameObject is looked up; if the lookup returns
                // null, no reward is filled in.
                GameObject taskAwardGo = UIManager.Instance.GetWindowGoByName("TaskAward");
                if (null != taskAwardGo)
                {
                    TaskAward taskAward = taskAwardGo.GetComponent<TaskAward>();
                    // This success path always passes canHas, unlike OnClickRewardBox, which
                    // derives the state from the received list.
                    taskAward.SetInvitationAward(nGold, nBindYueKa, listItemId, listItemCount, CanAward.canHas);
                }

                CheckInviteTipForTabBtn();
            }

            // Runs for every result 0 unless the reward config is missing, even when role data is
            // absent, and switches box and input visibility by m_bHaveInputCode.
            ResetPanelShow();                                            
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1067");
        }
        else if (11 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1062");
        }
        else if (38 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1063");
        }
        else if (18 == nRet)//邀请人数超过上限
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1065");
        }
        else if (39 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1066");
        }
        else if (5 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_893");
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1064");
        }
    }

    /// <summary>
    /// On success it shows the claimed reward, then marks the matching grid item and state record
    /// as received. It re-sorts and rebuilds the grid, so the claimed record moves behind every
    /// unclaimed one, and then refreshes the badge and shows a tip. Other codes only show a tip
    /// chosen by code.
    /// </summary>
    private void HandlerInviteRewardResult(int nRet, int nRewardID)
    {
        if (nRet == 0)
        {
            InviteRewardConfig reward = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(nRewardID);
            if (null == reward)
            {
                return;
            }
            int nBindYueKa = 0;
            int nGold = 0;
            List<int> listItemId = new List<int>();
            List<int> listItemCount = new List<int>();
            for (int i = 0; i < 4; i++)//最大道具个数为4个m_ItemsID[4]
            {
                if (reward.m_ItemsId[i] > 0 && reward.m_ItemsCount[i] > 0)
                {
                    if (reward.m_ItemsId[i] == 101)//金币ID 101
                    {
                        nGold = reward.m_ItemsCount[i];
                    }
                    else if (reward.m_ItemsId[i] == 102)//绑定约卡ID 102
                    {
                        nBindYueKa = reward.m_ItemsCount[i];
                    }
                    else
                    {
                        listItemId.Add(reward.m_ItemsId[i]);
                        listItemCount.Add(reward.m_ItemsCount[i]);
                    }
                }
            }

            //弹出奖励界面
            UIManager.Instance.ShowWindowByName("TaskAward");
            GameObject taskAwardGo = UIManager.Instance.GetWindowGoByName("TaskAward");
            if (null != taskAwardGo)
            {
                TaskAward taskAward = taskAwardGo.GetComponent<TaskAward>();
                taskAward.SetInvitationAward(nGold, nBindYueKa, listItemId, listItemCount, CanAward.canHas);
            }

            // Only the first item whose m_ConfigID matches is told; InitGridItem below replaces
            // these objects, so the record state set next is what the rebuilt grid reflects.
            for (int i = 0; i < m_RankObjList.Count; i++)
            {
                if (null != m_RankObjList[i])
                {
                    InviteItem itemCode = m_RankObjList[i].GetComponent<InviteItem>();
                    if (null != itemCode)
                    {
                        if (itemCode.m_ConfigID == nRewardID)
                        {
                            itemCode.OnRewardAchieved();
                            break;
                        }
                    }
                }
            }



            for (int i = 0; i < m_bagCardList.Count; i++)
            {
                if (null != m_bagCardList[i])
                {
                    InvitationReward card = m_bagCardList[i];
                    if (card != null)
                    {
                        if (card.m_RewardID == nRewardID)
                        {
                            // Setting Achieve_Got (2) locally lets CompareCard place this record
                            // last without rereading role data.
                            card.m_AchieveState = (int)(InvitationReward.AchieveType.Achieve_Got);
                            break;
                        }
                    }
                }
            }
            
            m_bagCardList.Sort(this.CompareCard);//重新排序
            InitGridItem(m_bagCardList);       //重新显示
            GridSortGod();
            CheckInviteTipForTabBtn();
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1070");              
        }
        else if (28 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1068");
        }
        else if (13 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1069");
        }
        else if (5 == nRet)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_899");
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1064");
        }
    }

    /// <summary>
    /// Rereads the invitee count. It reveals the cached code the first time the level requirement
    /// is met, and m_bShowCode prevents a rewrite after that. It then has every grid item and
    /// record recompute, and finally re-sorts, rebuilds and rechecks the badge. Unlike the other
    /// paths, it does not reload m_InviteCode or m_bHaveInputCode.
    /// </summary>
    public void HandlerInviteUpdate()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null && null != role.MyInviteInfo)
        {
            m_nInviteeNum = role.MyInviteInfo.InviteeCount;                       
            m_InviteeNum.text = m_nInviteeNum.ToString();
            int nShowLv = LevelLockProvider.Instance.GetLevelById(c_ShowCodeLvId);
            if (role.Level >= nShowLv && !m_bShowCode)
            {
                m_bShowCode = true;
                m_CodeLabel.text = m_InviteCode;
            }
        }

        for (int i = 0; i < m_RankObjList.Count; i++)
        {
            if (null != m_RankObjList[i])
            {
                InviteItem itemCode = m_RankObjList[i].GetComponent<InviteItem>();
                if (null != itemCode)
                {
                    itemCode.UpdateItemInfo();
                }
            }
        }

        for (int i = 0; i < m_bagCardList.Count; i++)
        {
            if (null != m_bagCardList[i])
            {
                InvitationReward card = m_bagCardList[i];
                if (card != null)
                {
                    card.UpdateRewardInfo();
                }
            }
        }
                
        m_bagCardList.Sort(this.CompareCard);//重新排序
        InitGridItem(m_bagCardList);       //重新显示
        GridSortGod();

        CheckInviteTipForTabBtn();
    }

    /// <summary>
    /// Publishes ge_request_invite only when the role is not yet invited, m_Input exists, and the
    /// trimmed text is non-empty and at most c_CodeLength characters. Example: "  ABC  " is sent as
    /// "ABC", while a 16-character code shows a tip instead.
    /// </summary>
    public void OnClickInvite()
    {
        //玩家判断，是否已经输入邀请码
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (!role.MyInviteInfo.IsInvited)
        {
            if (null != m_Input)
            {
                string code = m_Input.value.Trim();
                if (code.Equals(string.Empty))
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1061");
                }
                else if (code.Length > c_CodeLength)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_1071");
                    code = string.Empty;
                }
                else
                {
                    LogicForGfxThread.PublishLogicEvent("ge_request_invite", "lobby", code);
                }
            }
        }
    }

    /// <summary>
    /// Previews the first config with reward type 1, scanning IDs from 0 to count minus 1, using
    /// the same item split as the result handlers. TaskAward gets Has if that config's ID is in the
    /// received list, otherwise unHas. No request is sent from here.
    /// </summary>
    public void OnClickRewardBox()//领取奖励
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role || null == role.MyInviteInfo)
        {
            return;
        }
        InviteRewardConfig reward = null;
        int nCount = InviteRewardConfigProvider.Instance.GetInviteRewardConfigCount();
        for (int i = 0; i < nCount; i++)
        {
            InviteRewardConfig cfg = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(i);
            if (null != cfg && cfg.m_RewardType == 1)
            {
                reward = cfg;
                break;
            }
        }

        if (null == reward)
        {
            return;
        }
        int nBindYueKa = 0;
        int nGold = 0;
        List<int> listItemId = new List<int>();
        List<int> listItemCount = new List<int>();
        for (int i = 0; i < 4; i++)//最大道具个数为4个m_ItemsID[4]
        {
            if (reward.m_ItemsId[i] > 0 && reward.m_ItemsCount[i] > 0)
            {
                if (reward.m_ItemsId[i] == 101)//金币ID 101
                {
                    nGold = reward.m_ItemsCount[i];
                }
                else if (reward.m_ItemsId[i] == 102)//绑定约卡ID 102
                {
                    nBindYueKa = reward.m_ItemsCount[i];
                }
                else
                {
                    listItemId.Add(reward.m_ItemsId[i]);
                    listItemCount.Add(reward.m_ItemsCount[i]);
                }
            }
        }
                
        //弹出奖励界面
        CanAward canAward = CanAward.unHas;
        if (role.MyInviteInfo.listRewardsHaveReceived.Contains(reward.GetId()))
        {
            canAward = CanAward.Has;
        }
        else
        {
            canAward = CanAward.unHas;
        }
        UIManager.Instance.ShowWindowByName("TaskAward");
        GameObject taskAwardGo = UIManager.Instance.GetWindowGoByName("TaskAward");
        if (null != taskAwardGo)
        {
            TaskAward taskAward = taskAwardGo.GetComponent<TaskAward>();
            taskAward.SetInvitationAward(nGold, nBindYueKa, listItemId, listItemCount, canAward);
        }        
    }

    void Init()
    {
        // The grid is built before the invite fields are cached; with no role or invite info,
        // those fields keep their defaults of 0, false, false and empty.
        InitCardBag();//初始化信息

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if(role != null && null != role.MyInviteInfo)
        {
            m_nInviteeNum = role.MyInviteInfo.InviteeCount;
            m_bHaveInputCode = role.MyInviteInfo.IsInvited;
            m_InviteCode = role.MyInviteInfo.InviteCode;
            int nShowLv = LevelLockProvider.Instance.GetLevelById( c_ShowCodeLvId);
            m_bShowCode = (role.Level >= nShowLv) ? true : false;
        }
        ParaListConfig cfg = ParaListConfigProvider.Instance.GetParaListConfig(c_InviterIconId);//id为1的int值对应奖励互助石奖励icon
        if (null != cfg)
        {
            ItemConfig cfgItem = ItemConfigProvider.Instance.GetItemConfig(cfg.m_IntValue);
            if (null != cfgItem)
            {
                // The icon is set only when an item config exists for the ID taken from the
                // ParaListConfig.
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_IconReward.gameObject, cfg.m_IntValue);
            }
        }
        ResetPanelShow();
        CheckInviteTipForTabBtn();
    }

    void ResetPanelShow()
    {
        m_InviteeNum.text = m_nInviteeNum.ToString();
        if (!m_bHaveInputCode)
        {
            NGUITools.SetActive(m_baoxiang_1, true);
            NGUITools.SetActive(m_baoxiang_2, false);
            NGUITools.SetActive(m_Input.gameObject, true);
            NGUITools.SetActive(m_InputBtn.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(m_baoxiang_1, false);
            NGUITools.SetActive(m_baoxiang_2, true);
            NGUITools.SetActive(m_Input.gameObject, false);
            NGUITools.SetActive(m_InputBtn.gameObject, false);
        }
        // The code label is always active; only its text depends on m_bShowCode.
        NGUITools.SetActive(m_CodeLabel.gameObject, true);
        if (m_bShowCode)
        {
            m_CodeLabel.text = m_InviteCode;
        }
        else
        {
            string fmtStr = Dict.Get("StrDictionary_String_1060");
            int lvNeed = LevelLockProvider.Instance.GetLevelById(c_ShowCodeLvId);
            // The hint string from Dict is formatted with the unlock level as its only argument.
            m_CodeLabel.text = string.Format(fmtStr, lvNeed);
        }
    }

    void ClearCardBag()
    {
        this.m_bagCardList.Clear();
    }

    /// <summary>
    /// IDs 1 to count inclusive are treated as the full ID range; missing configs and types other
    /// than 2 are skipped. Example: count 5 with types [1,2,2,1,2] for IDs 1 to 5 yields records
    /// for IDs 2, 3 and 5.
    /// </summary>
    void InitCardBag()
    {
        ClearCardBag();
        InviteRewardConfig config = null;
        int nCount = InviteRewardConfigProvider.Instance.GetInviteRewardConfigCount();
        for (int i = 1; i <= nCount; i++)//rewardID从1开始
        {
            config = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(i);
            if (null != config && config.m_RewardType == 2)
            {
                AddItem2BagCard(i);
            }
        }

        this.m_bagCardList.Sort(this.CompareCard);//重新排序
        InitGridItem(m_bagCardList);       //重新显示
        GridSortGod();
    }

    void AddItem2BagCard(int cfg_id)
    {
        InvitationReward card = new InvitationReward();
        // If init finds no config, the record keeps m_RewardID 0 and the default state but is
        // still added.
        card.init(cfg_id);
        m_bagCardList.Add(card);
    }

    /// <summary>
    /// Sorts by claim state ascending (Can 0, None 1, Got 2), then by reward ID. Example: (ID 4,
    /// None), (ID 2, Got) and (ID 7, Can) sort to 7, 4, 2. Equal IDs return 0 before the states are
    /// compared.
    /// </summary>
    int CompareCard(InvitationReward card1, InvitationReward card2)
    {
        if (card1.m_RewardID == card2.m_RewardID)
            return 0;
        if (card1.m_AchieveState < card2.m_AchieveState)
            return -1;
        else if (card1.m_AchieveState > card2.m_AchieveState)
            return 1;
        if (card1.m_RewardID < card2.m_RewardID)
            return -1;
        else if (card1.m_RewardID > card2.m_RewardID)
            return 1;
        return 0;
    }

    /// <summary>
    /// 清空页面Item
    /// </summary>
    public void ClearItem()
    {
        // Items are hidden and destroyed, and the list is emptied before new ones are added.
        if (null != m_RankObjList)
        {
            for (int i = 0; i < m_RankObjList.Count; ++i)
            {
                GameObject TheOne = m_RankObjList[i];
                InviteItem itemCode = TheOne.GetComponent<InviteItem>();
                if (null != itemCode)
                {
                    itemCode.Clear();
                }
                NGUITools.SetActive(TheOne, false);
                NGUITools.Destroy(TheOne);
            }
            m_RankObjList.Clear();
        }
    }

    void InitGridItem(List<InvitationReward> bagCardList)
    {
        // Existing children go first, so repeated rebuilds do not stack duplicate items in the
        // grid.
        ClearItem();
        for (int i = 0; i < bagCardList.Count; i++)
        {
            if (null != bagCardList[i])
            {
                AddItem2ObjList(bagCardList[i].m_RewardID);
            }
        }
    }

    void AddItem2ObjList(int card_id)
    {
        GameObject objCard = null;
        // The shared prefab is cloned under the grid by AddChild, activated, and initialised with
        // the reward ID before it is tracked for later ClearItem calls.
        objCard = ResourceSystem.GetSharedResource(c_CardPath) as GameObject;
        objCard = NGUITools.AddChild(m_UiGrid.gameObject, objCard);
        NGUITools.SetActive(objCard, true);

        InviteItem script = objCard.GetComponent<InviteItem>();
        if (null != script)
        {
            script.Init(card_id);
        }
        m_RankObjList.Add(objCard);
    }

    void GridSortGod()
    {
        if (null != m_UiGrid)
        {
            UIGrid ui_grid = m_UiGrid.GetComponent<UIGrid>();
            if (null != ui_grid)
            {
                // 重新排列位置
                ui_grid.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// Applies the same badge rule as the tab-bar check, scanning type-2 rewards from ID 1, to
    /// goInviteTip, so claims and updates in this panel refresh its own badge.
    /// </summary>
    void CheckInviteTipForTabBtn()
    {
        //检查tip是否需要点亮 
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        bool bLight = false;
        if (role != null && null != role.MyInviteInfo)
        {
            InviteRewardConfig reward = null;
            int nCount = InviteRewardConfigProvider.Instance.GetInviteRewardConfigCount();
            for (int i = 1; i <= nCount; i++)//rewardID从1开始
            {
                reward = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(i);
                if (null != reward && reward.m_RewardType == 2)
                {
                    if (role.MyInviteInfo.listRewardsHaveReceived.Contains(i))
                    {
                        continue;
                    }
                    if (reward.m_InvitePlayerLv == 30)
                    {
                        if (reward.m_InvitePlayerCount <= role.MyInviteInfo.OverLv30Count)
                        {
                            bLight = true;
                            break;
                        }
                    }
                    else if (reward.m_InvitePlayerLv == 50)
                    {
                        if (reward.m_InvitePlayerCount <= role.MyInviteInfo.OverLv50Count)
                        {
                            bLight = true;
                            break;
                        }
                    }
                }

            }
        }
        if (goInviteTip != null)
            NGUITools.SetActive(goInviteTip, bLight);
    }
}
/// <summary>
/// 邀请信息本地保存类
/// </summary>
public class InvitationReward
{
    public InvitationReward()
    {
    }

    /// <summary>
    /// Received rewards become Got. Otherwise level-30 and level-50 configs become Can once the
    /// matching over-level count reaches m_InvitePlayerCount, and stay None below it; other level
    /// values stay None. Example: level 50, count 2 and OverLv50Count 1 give None; at 2 they give
    /// Can. With no config it returns before m_RewardID is set.
    /// </summary>
    public void init(int RewardID)
    {
        InviteRewardConfig config = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(RewardID);
        if (null == config)
        {
            return;
        }
        m_RewardID = RewardID;
        m_AchieveState = (int)AchieveType.Achieve_None;//默认
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role || null == role.MyInviteInfo)
        {
            return;
        }
        if (role.MyInviteInfo.listRewardsHaveReceived.Contains(RewardID))
        {
            m_AchieveState = (int)AchieveType.Achieve_Got;
        }
        else if (config.m_InvitePlayerLv == 30)
        {
            if (config.m_InvitePlayerCount > role.MyInviteInfo.OverLv30Count)
            {
                m_AchieveState = (int)AchieveType.Achieve_None;
            }
            else
            {
                m_AchieveState = (int)AchieveType.Achieve_Can;
            }
        }
        else if (config.m_InvitePlayerLv == 50)
        {
            if (config.m_InvitePlayerCount > role.MyInviteInfo.OverLv50Count)
            {
                m_AchieveState = (int)AchieveType.Achieve_None;
            }
            else
            {
                m_AchieveState = (int)AchieveType.Achieve_Can;
            }
        }
        else
        {
            m_AchieveState = (int)AchieveType.Achieve_None;
        }
    }

    /// <summary>
    /// Recomputes the state for the stored m_RewardID with the same rules as init; with no config,
    /// role or invite info, the previous state is kept.
    /// </summary>
    public void UpdateRewardInfo()
    {
        InviteRewardConfig config = InviteRewardConfigProvider.Instance.GetInviteRewardConfig(m_RewardID);
        if (null == config)
        {
            return;
        }
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role || null == role.MyInviteInfo)
        {
            return;
        }
        if (role.MyInviteInfo.listRewardsHaveReceived.Contains(m_RewardID))
        {
            m_AchieveState = (int)AchieveType.Achieve_Got;
        }
        else if (config.m_InvitePlayerLv == 30)
        {
            if (config.m_InvitePlayerCount > role.MyInviteInfo.OverLv30Count)
            {
                m_AchieveState = (int)AchieveType.Achieve_None;
            }
            else
            {
                m_AchieveState = (int)AchieveType.Achieve_Can;
            }
        }
        else if (config.m_InvitePlayerLv == 50)
        {
            if (config.m_InvitePlayerCount > role.MyInviteInfo.OverLv50Count)
            {
                m_AchieveState = (int)AchieveType.Achieve_None;
            }
            else
            {
                m_AchieveState = (int)AchieveType.Achieve_Can;
            }
        }
        else
        {
            m_AchieveState = (int)AchieveType.Achieve_None;
        }
    }

    /// <summary>
    /// The numeric values are also the sort keys in CompareCard, so claimable records come first
    /// and received ones last.
    /// </summary>
    public enum AchieveType//奖励领取状态
    {
        Achieve_Can = 0,//可领取
        Achieve_None = 1,//未完成
        Achieve_Got = 2,//已经领取
    }

    public int m_RewardID;
    /// <summary>
    /// Stays None until init or UpdateRewardInfo assigns a state.
    /// </summary>
    public int m_AchieveState = (int)AchieveType.Achieve_None;
}
