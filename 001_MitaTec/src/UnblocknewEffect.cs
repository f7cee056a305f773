/*
 * Queues notices of newly unlocked functions, activities, skills and partners, and shows them one
 * at a time as an effect that flies to the matching button. Handlers subscribed in AwakeImpl feed
 * the queue. A user level-up opens the LevelUp window. The after_levelup event scans the
 * level-lock table, any deferred partner and the cached skill list. UpdateImpl pops one queued
 * item about every 1.65 seconds, instantiates the GetNewThings prefab for it, and sets the buttons
 * panel according to the item's area. Items are shown in the order they were found, and a scan
 * resets the timer so that the notice after the first waits a full interval.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// MaxCount follows the last kind, so its value 5 equals the number of kinds.
/// </summary>
public enum GetNewThingsType:int
{
    T_Actives = 0,
    T_Actives2,
    T_Skill,
    T_Function,
    T_Partner,
    MaxCount
}

/// <summary>
/// One queued notice: id and name say what was unlocked, tf is the button the effect flies to (null
/// leaves the effect in place), and posArea is 1 for a button in the buttons panel or 2 for a main
/// city entrance.
/// </summary>
public struct NewThings
{
    public int id;
    public string name;
    public Transform tf;
    public int posArea;
    public GetNewThingsType type;
}

public class UnlockNewThingsLister : UIBase
{
    /// <summary>
    /// FIFO queue of notices: the scans and handlers append items, and HasNewThings removes them
    /// from index 0.
    /// </summary>
    private List<NewThings> newThingsList = new List<NewThings>();
    /// <summary>
    /// Seconds accumulated from RealTime.deltaTime since the last notice; UpdateImpl acts once this
    /// passes 1.65.
    /// </summary>
    private float time = 0f;

    GameObject getNewThings;

	/// <summary>
	/// Names of the main city buttons that activity notices fly to: type 2 locks use activeStr, and
	/// types 3 and 4 use matchStr.
	/// </summary>
	private const string activeStr =  "Entrance-Trial";
	private const string matchStr =   "Entrance-Match";

    //保存新解锁的伙伴的id
    private int m_partnerId = 0; 

    /// <summary>
    /// Subscribes the handlers; any exception is logged and not rethrown.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Undoes the subscriptions made in AwakeImpl, logging any exception instead of rethrowing it.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch(System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// 添加所有订阅事件
    /// </summary>
    void AddSubscribe()
    {
        object eventObj;

        // Each Subscribe result is kept in m_EventList only when it is non-null.
        eventObj = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (eventObj != null)
        {
            m_EventList.Add(eventObj);
        }
        
        // after_levelup drives the unlock scan, while ge_user_levelup only decides whether to show
        // the LevelUp window.
        eventObj = LogicForGfxThread.EventForGfx.Subscribe<int>("after_levelup", "ui_effect", AfterLevelUPPanel);
        if (eventObj != null)
        {
            m_EventList.Add(eventObj);
        }
        
        eventObj = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_user_levelup", "property", SubUserLevelUP);
        if (eventObj != null)
        {
            m_EventList.Add(eventObj);
        }

        eventObj = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_add_partner", "ui", HandlerAddPartner);
        if (eventObj != null)
        {
            m_EventList.Add(eventObj);
        }

        eventObj = LogicForGfxThread.EventForGfx.Subscribe<string>("get_new_function_effect", "ui_effect", OnFunctionEffect);
        if (eventObj != null)
        {
            m_EventList.Add(eventObj);
        }

        eventObj = LogicForGfxThread.EventForGfx.Subscribe<int, int, int>("collect_chapter_award_result", "lobby", HandlerChapterAwardResult);
        if (eventObj != null)
        {
            m_EventList.Add(eventObj);
        }
    }

    /// <summary>
    /// Ignores chapter, order and result: any reply publishes operation_result and hides the
    /// TaskAward window with a delay.
    /// </summary>
    void HandlerChapterAwardResult(int chapter, int order, int result)
    {
        LogicForGfxThread.EventForGfx.Publish("operation_result", "ui");
        UIManager.Instance.HideWindowByNameDelay("TaskAward");
    }

    protected override void StartImpl()
    {
        try
        {
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {
            // Uses a time-scale independent delta. Example: at 60 frames per second, time passes
            // 1.65 after about 100 frames, and then one notice is shown and pending skills are
            // queued.
            time += RealTime.deltaTime;
            if (time > 1.65f)
            {
                // HasNewThings pops before HasNewSkill queues, so skills drained in this tick are
                // shown from the next tick on.
                HasNewThings();
                HasNewSkill();
                time = 0f;
            }
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Shows LevelUp unless the WipeoutAward window is visible, in which case only isWipeOutLevelUp
    /// is set, or LevelUp is already visible, which keeps it from opening twice.
    /// </summary>
    void SubUserLevelUP(int level)
    {
        //如果团本结算界面在显示
        if (UIManager.Instance.IsWindowVisible("WipeoutAward"))
        {
            UIDataCache.Instance.isWipeOutLevelUp = true;
            return;
        }
        if (UIManager.Instance.IsWindowVisible("LevelUp"))
        {
            return;
        }

        UIManager.Instance.ShowWindowByName("LevelUp");
    }

    void AfterLevelUPPanel(int level)
    {
        CheckNewThings(level);
    }

    /// <summary>
    /// Functions and the deferred partner are queued first, and the oldest item is shown at once.
    /// Skills are then drained and activities appended, and HasNewActives resets the timer so the
    /// next notice waits a full interval.
    /// </summary>
    void CheckNewThings(int level)
    {
        IsUnlockFunction(level);
        HasNewPartener();
        HasNewThings();
        HasNewSkill();
        HasNewActives();
    }

    /// <summary>
    /// Queues type 1 level locks whose level is at or below the given level and whose name is in
    /// neither panel's unlockList. Example: at level 10, a lock with m_Level 8 is queued if it is
    /// not yet listed, and one with m_Level 12 is not.
    /// </summary>
    void IsUnlockFunction(int level)
    {
        GameObject MainCityBtnsPanel = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel");
        MainCityBtnsPanel = MainCityBtnsPanel.transform.Find("panel").gameObject;
        List<string> btnList = MainCityBtnsPanel.GetComponent<MainCityBtnsPanel>().unlockList;

        GameObject UIMainCity = UIManager.Instance.GetWindowGoByName("MainCityUI");
        List<string> mainCityBtnList = UIMainCity.GetComponent<UIEntrancePanel>().unlockList;

        foreach (KeyValuePair<int, object> it in LevelLockProvider.Instance.LevelLockMgr.GetData())
        {
            LevelLock l = it.Value as LevelLock;
            // The gemstone entrance is skipped while the bag UI is masked.
            if ((l.m_Name.Equals("Entrance-gemstone")) && DFMUtils.Instance.CheckMaskUi(UIMaskType.MASK_BAG))
            {
                continue;
            }

            if (l.m_Type == 1 && !mainCityBtnList.Contains(l.m_Name) && l.m_Level <= level && !btnList.Contains(l.m_Name))
            {
                // t has no initializer, so C# requires all five fields to be set before Add. A
                // lock whose button is missing leaves by continue before that point.
                NewThings t;
                t.id = l.m_Id;
                t.type = GetNewThingsType.T_Function;

                // Area 1 locks point to the buttons panel (posArea 1); any other area points to
                // the main city entrance (posArea 2).
                if (l.m_Area == 1)
                {
                    if (GetPanelBtnsGo(l.m_Name) != null)
                    {
                        t.tf = GetPanelBtnsGo(l.m_Name).transform;
                        t.posArea = 1;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    if (GetMainCityBtnsGo(l.m_Name) != null)
                    {
                        t.tf = GetMainCityBtnsGo(l.m_Name).transform;
                        t.posArea = 2;
                    }
                    else
                    {
                        continue;
                    }
                }
                t.name = l.m_Name;
                newThingsList.Add(t);
            }
        }
        // Restarts the interval counted by UpdateImpl.
        time = 0f;
    }

    /// <summary>
    /// Moves every id in UIDataCache's unlickSkillList into the queue, front first. The ids stay
    /// waiting while the current role's LevelUp flag is set.
    /// </summary>
    void HasNewSkill()
    {
        var roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo.LevelUp)
        {
            return;
        }

        while(UIDataCache.Instance.unlickSkillList.Count > 0)
        {
            int id = UIDataCache.Instance.unlickSkillList[0];           //新解锁技能ID
            SkillLogicData data = SkillLogicDataProvider.Instance.GetSkillLogicData(id);
            // When a skill has more than one related skill, the entry at index 1 is queued before
            // the unlocked skill itself. Example: a list of [7], where skill 7 has two or more
            // FormRelativeSkills, queues FormRelativeSkills[1], then 7, and leaves the list empty.
            if (data != null && data.FormRelativeSkills.Count > 1)
            {
                NewThings newthings = default(NewThings);
                newthings.id = data.FormRelativeSkills[1];              //低一级的技能ID
                newthings.posArea = 1;
                newthings.type = GetNewThingsType.T_Skill;
                newthings.tf = GetPanelBtnsGo("Entrance-Skill") != null ? GetPanelBtnsGo("Entrance-Skill").transform : null;

                // Contains compares the struct field by field, tf included, so a skill already
                // queued with the same button is not added twice.
                if (!newThingsList.Contains(newthings))
                {
                    newThingsList.Add(newthings);
                }
            }

            NewThings newthings1 = default(NewThings);
            newthings1.id = UIDataCache.Instance.unlickSkillList[0];    //新解锁技能ID
            newthings1.posArea = 1;
            newthings1.type = GetNewThingsType.T_Skill;
            newthings1.tf = GetPanelBtnsGo("Entrance-Skill") != null ? GetPanelBtnsGo("Entrance-Skill").transform : null;

            if (!newThingsList.Contains(newthings1))
            {
                newThingsList.Add(newthings1);
            }

            // Removing only after both items are built keeps index 0 valid for newthings1; the
            // loop ends when the list is empty.
            UIDataCache.Instance.unlickSkillList.RemoveAt(0);
        }
    }

    //有新伙伴解锁
    void HasNewPartener()
    {
		// Acts only on a partner id that HandlerAddPartner deferred while the partner button was
		// inactive.
		if(m_partnerId == 0)
		{
			//没有新的伙伴需要解锁
			return ;
		}
        // m_partnerId is reset to 0 at the end whether or not a partner matched, so each deferred
        // id is tried once. The early return on a null partner list skips that reset.
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null && roleInfo.PartnerStateInfo != null)
        {
            List<PartnerInfo> playerPartnerList = roleInfo.PartnerStateInfo.GetAllPartners();
            if (playerPartnerList == null)
            {
                return;
            }
            //连接伙伴信息
            for (int i = 0; i < playerPartnerList.Count; i++)
            {
                if (playerPartnerList[i] == null)
                {
                    continue;
                }

                // Only the partner with the deferred id is queued, with its LinkId as the notice
                // id; a partner with no NpcConfig is skipped.
                if (playerPartnerList[i].Id != m_partnerId)
                {
					continue;
                }

                PartnerInfo partner = playerPartnerList[i];
                NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(partner.LinkId);
                if (npcConfig == null)
                {
                    continue;
                }

                NewThings newthings = default(NewThings);
                newthings.id = partner.LinkId;
                newthings.posArea = 1;
                newthings.type = GetNewThingsType.T_Partner;
                newthings.tf = GetPanelBtnsGo("Entrance-Partner") != null ? GetPanelBtnsGo("Entrance-Partner").transform : null;
                newThingsList.Add(newthings);
            }
        }

		//解锁完成之后清零
		m_partnerId = 0 ;
    }

    /// <summary>
    /// Shows the oldest queued notice and removes it; does nothing when the queue is empty.
    /// </summary>
    void HasNewThings()
    {
        if (newThingsList.Count > 0)
        {
            NewThings newThing = newThingsList[0];
            newThingsList.RemoveAt(0);
            OnGetNewThings(newThing);
        }
    }

    /// <summary>
    /// Only one partner can be deferred: a second call while the button is inactive overwrites the
    /// first id.
    /// </summary>
    void HandlerAddPartner(int partnerId)
    {
        //如果操作按钮消息没有解锁，那么需要等到
        GameObject btnGameObject = GetPanelBtnsGo("Entrance-Partner");
		// An inactive partner button defers the notice to HasNewPartener, which the next
		// after_levelup scan runs.
		if (!NGUITools.GetActive(btnGameObject)) {
			m_partnerId = partnerId;
			return;
        }

        //操作按钮消息已经解锁，那么我们需要在这里直接显示获取新解锁物品的动画
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null && roleInfo.PartnerStateInfo != null)
        {
            List<PartnerInfo> playerPartnerList = roleInfo.PartnerStateInfo.GetAllPartners();
            if (playerPartnerList == null)
            {
                return;
            }
            //连接伙伴信息
            for (int i = 0; i < playerPartnerList.Count; i++)
            {
                if (playerPartnerList[i] == null)
                {
                    continue;
                }

                // Matches the partner the same way HasNewPartener does, but queues the notice
                // immediately.
                if (playerPartnerList[i].Id != partnerId) 
                {
					continue ;    
                }

                PartnerInfo partner = playerPartnerList[i];
                NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(partner.LinkId);
                if (npcConfig == null)
                {
                    continue;
                }

                NewThings newthings = default(NewThings);
                newthings.id = partner.LinkId;
                newthings.posArea = 1;
                newthings.type = GetNewThingsType.T_Partner;
                newthings.tf = GetPanelBtnsGo("Entrance-Partner").transform;
                newThingsList.Add(newthings);
            }
        }
    }

    /// <summary>
    /// Instantiates the shared GetNewThings prefab as a child of this window and starts its flight
    /// to newThings.tf; posArea then decides the buttons panel call.
    /// </summary>
    void OnGetNewThings(NewThings newThings)
    {
        getNewThings = ResourceSystem.GetSharedResource("UI/Common/GetNewThings") as GameObject;
        getNewThings = NGUITools.AddChild(gameObject, getNewThings);
        GetNewThings cs = getNewThings.GetComponent<GetNewThings>();
        cs.InitPanel(newThings);

        if (newThings.posArea == 1)
        {
            OpenBtnsPanel(false);
        }
        else if (newThings.posArea == 2)
        {
            OpenBtnsPanel(true);
        }
    }

    /// <summary>
    /// Calls openAndClose only when isOpen already equals the requested value. Example: open true
    /// with isOpen false returns at once, and open true with isOpen true sets isOpen and calls
    /// openAndClose. A missing MainCityBtnsPanel window is ignored.
    /// </summary>
    void OpenBtnsPanel(bool open)
    {
        GameObject MainCityBtnsPanel = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel");
        if (MainCityBtnsPanel == null)
        {
            return;
        }
        MainCityBtnsPanel = MainCityBtnsPanel.transform.Find("panel").gameObject;
        if (MainCityBtnsPanel.GetComponent<MainCityBtnsPanel>().isOpen == !open)
        {
            return;
        }
        MainCityBtnsPanel.GetComponent<MainCityBtnsPanel>().isOpen = open;
        MainCityBtnsPanel.GetComponent<MainCityBtnsPanel>().openAndClose();
    }

    /// <summary>
    /// Looks the button up under the panel child of MainCityBtnsPanel, and returns null when that
    /// panel has no button of this name.
    /// </summary>
    GameObject GetPanelBtnsGo(string go_name)
    {
        GameObject MainCityBtnsPanel = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel");
        MainCityBtnsPanel = MainCityBtnsPanel.transform.Find("panel").gameObject;
        if (MainCityBtnsPanel.GetComponent<MainCityBtnsPanel>().GetBtnGameObject(go_name) == null)
        {
            return null;
        }
        return MainCityBtnsPanel.GetComponent<MainCityBtnsPanel>().GetBtnGameObject(go_name).gameObject;
    }

    /// <summary>
    /// Same lookup, done on the UIEntrancePanel of the MainCityUI window.
    /// </summary>
    GameObject GetMainCityBtnsGo(string go_name)
    {
        GameObject UIMainCity = UIManager.Instance.GetWindowGoByName("MainCityUI");
        if (UIMainCity.GetComponent<UIEntrancePanel>().GetBtnGameObject(go_name) == null)
        {
            return null;
        }
        return UIMainCity.GetComponent<UIEntrancePanel>().GetBtnGameObject(go_name).gameObject;
    }

    //播放解锁功能特效
    void OnFunctionEffect(string btn)
    {
        // Forwards the button name unchanged on the btnspanel channel.
        LogicForGfxThread.EventForGfx.Publish("btnspanel_get_new_function", "btnspanel", btn);
    }

    /// <summary>
    /// Queues level locks of types 2, 3 and 4 only when their level equals the role's current
    /// level, unlike the at-or-below test used for functions. Example: at level 15, a type 3 lock
    /// with m_Level 15 is queued toward the match button, and one with m_Level 14 is not.
    /// </summary>
    void HasNewActives()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        foreach (KeyValuePair<int, object> it in LevelLockProvider.Instance.LevelLockMgr.GetData())
        {
            LevelLock l = it.Value as LevelLock;

            if (l.m_Type == 2 || l.m_Type == 3 || l.m_Type == 4)
            {
                if (l.m_Level == roleInfo.Level)
                {
                    NewThings newthings = default(NewThings);
                    newthings.id = l.m_Id;
                    newthings.type = GetNewThingsType.T_Actives;

                    // tf stays null when the target button is missing, and the notice is still
                    // queued; GetNewThings then skips the flight.
                    if (l.m_Type == 2)
                    {
                        if (GetMainCityBtnsGo(activeStr) != null)
                        {
                            newthings.tf = GetMainCityBtnsGo(activeStr).transform;
                        }
                    }
                    else if (l.m_Type == 3)
                    {
                        if (GetMainCityBtnsGo(matchStr) != null)
                        {
                            newthings.tf = GetMainCityBtnsGo(matchStr).transform;
                        }
                    }
                    else if (l.m_Type == 4)
                    {
                        // Type 4 flies to the same match button as type 3 but is marked
                        // T_Actives2.
                        newthings.type = GetNewThingsType.T_Actives2;
                        if (GetMainCityBtnsGo(matchStr) != null)
                        {
                            newthings.tf = GetMainCityBtnsGo(matchStr).transform;
                        }
                    }

                    newthings.name = l.m_Name;
                    newthings.posArea = 2;
                    newThingsList.Add(newthings);
                }
            }
        }

        time = 0f;
    }
}

/// <summary>
/// The notice of one new thing (UI/Common/GetNewThings): it flies to the button of what was gained
/// and is gone when it lands.
/// </summary>
public class GetNewThings : MonoBehaviour
{
    /// <summary>
    /// Serves as both the flight time and the lifetime, so the object is destroyed as the flight
    /// ends.
    /// </summary>
    public float flyDuration = 1f;

    public void InitPanel(NewThings newThings)
    {
        if (null != newThings.tf)
        {
            // The final true makes the target a world-space position, matching tf.position.
            TweenPosition.Begin(gameObject, flyDuration, newThings.tf.position, true);
        }
        // The object is destroyed after flyDuration whether or not it flew.
        Destroy(gameObject, flyDuration);
    }
}
