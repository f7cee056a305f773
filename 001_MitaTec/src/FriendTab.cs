/*
 * Drives the friend window's tabs. The current tab's index picks which selector sprite gets the
 * highlighted sprite name and which panel GameObject is active, and FTT_Count sizes both arrays.
 * Tabs change through the three click handlers or a "ge_friend_switch_tab" event; each route sets
 * m_CurTabType and then syncs the buttons and the panels. Event handles are kept in m_EventList
 * and released on destroy. On start the tab badge is recomputed from the current role's invite
 * data and the invite button may be hidden by a UI mask check.
 */
using UnityEngine;
using MitaTec;

public class FriendTab : UIBase
{
    /// <summary>
    /// Each value before FTT_Count is an index into spSelectArr and spPaneltArr; FTT_Count is only
    /// the array length, not a selectable tab.
    /// </summary>
    public enum FriendTabType
    {
        FTT_Friend,
        FTT_Sheild,
        FTT_Invite,
        FTT_Count
    }

    /// <summary>
    /// HighLight is the sprite name for the selected tab button and AshLight the name for every
    /// other one; SyncTabButton writes each name to both the sprite and its UIButton.
    /// </summary>
    const string HighLight = "biao-qian-an-niu2";
    const string AshLight = "biao-qian-an-niu1";

    /// <summary>
    /// Tab selector sprites indexed by FriendTabType; SyncTabButton logs and does nothing if this
    /// array is null or shorter than FTT_Count.
    /// </summary>
    public UISprite[] spSelectArr = new UISprite[(int)FriendTabType.FTT_Count];
    public GameObject[] spPaneltArr = new GameObject[(int)FriendTabType.FTT_Count];
    /// <summary>
    /// Defaults to FTT_Friend (0), so StartImpl shows the friend tab unless an event or a click set
    /// another tab before Start ran.
    /// </summary>
    FriendTabType m_CurTabType;

    public GameObject goInviteButton;

    public GameObject InviteTip;

    protected override void AwakeImpl()
    {
        try
        {
            // 绑定事件
            AddSubscribe();
            // 检查邀请小tip
            CheckInviteTipForTabBtn();
        }
        catch (System.Exception ex1)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex1.Message, ex1.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            //解绑事件
            foreach (var item in m_EventList)
            {
                if (null != item)
                {
                    // Drops every handle AddSubscribe stored, so the event system stops calling
                    // SwitchTab on this destroyed component.
                    LogicForGfxThread.EventForGfx.Unsubscribe(item);
                }
            }

            m_EventList.Clear();
        }
        catch (System.Exception ex1)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex1.Message, ex1.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            AddSubscribe();
            // Applies whatever tab is current, so a tab requested by event between Awake and Start
            // is the one shown.
            SwitchTab(m_CurTabType);

            //检查邀请小tip
            CheckInviteTipForTabBtn();

            //检查遮挡邀请按钮
            CheckMaskTabButton();
        }
        catch (System.Exception ex1)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex1.Message, ex1.StackTrace);
        }
    }

    void AddSubscribe()
    {
        object _event = null;

        // Other code can switch tabs by publishing ge_friend_switch_tab with a FriendTabType
        // argument; a null handle is not stored.
        _event = LogicForGfxThread.EventForGfx.Subscribe<FriendTabType>("ge_friend_switch_tab", "ui", SwitchTab);
        if (null != _event)
        {
            m_EventList.Add(_event);
        }
    }

    /// <summary>
    /// Shared path for event-driven switching: store the tab first, because both sync calls read
    /// it, then restyle the buttons and show only the matching panel.
    /// </summary>
    public void SwitchTab(FriendTabType tabType)
    {
        m_CurTabType = tabType;
        SyncTabButton(m_CurTabType);
        SyncTabPanel(m_CurTabType);
    }

    public void OnClickFriendTab()
    {
        m_CurTabType = FriendTabType.FTT_Friend;
        SyncTabButton(m_CurTabType);
        SyncTabPanel(m_CurTabType);
    }

    public void OnClickShieldTab()
    {
        m_CurTabType = FriendTabType.FTT_Sheild;
        SyncTabButton(m_CurTabType);
        SyncTabPanel(m_CurTabType);
    }

    public void OnClickInviteTab()
    {
        m_CurTabType = FriendTabType.FTT_Invite;
        SyncTabButton(m_CurTabType);
        SyncTabPanel(m_CurTabType);
    }


    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseFriend()
    {
        //清空页面Item
        ClearTabItems();
        // Panels are cleared before the window hides, because ClearTabItems only messages panels
        // that are still active.
        UIManager.Instance.HideWindowByName("Friend");
    }

    void SyncTabButton(FriendTabType tabType)
    {
        if (null == spSelectArr || spSelectArr.Length < (int)FriendTabType.FTT_Count)
        {
            LogicForGfxThread.GfxErrorLog("SyncTabButton tab null");
            return;
        }

        int curTab = (int)tabType;
        // Example: with FTT_Invite (2), index 2 gets HighLight and indexes 0 and 1 get AshLight.
        // The UIButton's normalSprite is set too, so the button's normal state shows the same
        // sprite as the UISprite.
        for (int i = 0; i < spSelectArr.Length; ++i)
        {
            if (i == curTab)
            {
                spSelectArr[i].spriteName = HighLight;

                // 高亮的也要改变按钮精灵
                UIButton btn = spSelectArr[i].GetComponent<UIButton>();
                if (null != btn)
                {
                    btn.normalSprite = HighLight;
                }
            }
            else
            {
                spSelectArr[i].spriteName = AshLight;

                // 灰色的也要改变按钮精灵
                UIButton btn = spSelectArr[i].GetComponent<UIButton>();
                if (null != btn)
                {
                    btn.normalSprite = AshLight;
                }
            }
        }
    }

    void SyncTabPanel(FriendTabType tabType)
    {
        if (null == spPaneltArr || spPaneltArr.Length < (int)FriendTabType.FTT_Count)
        {
            LogicForGfxThread.GfxErrorLog("SyncTabPanel panel null");
            return;
        }

        int curTab = (int)tabType;
        // Exactly one panel stays active, the one whose index equals the tab value; a value
        // outside the array range deactivates them all.
        for (int i = 0; i < spPaneltArr.Length; ++i)
        {
            if (i == curTab)
            {
                spPaneltArr[i].SetActive(true);
            }
            else
            {
                spPaneltArr[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 清空页面Item
    /// </summary>
    void ClearTabItems()
    {
        if (null == spPaneltArr || spPaneltArr.Length < (int)FriendTabType.FTT_Count)
        {
            LogicForGfxThread.GfxErrorLog("ClearTabItems panel null");
            return;
        }

        for (int i = 0; i < spPaneltArr.Length; ++i)
        {
            if ((null != spPaneltArr[i] && spPaneltArr[i].activeSelf))
            {
                // SendMessage calls any ClearItem method on the panel's components, such as
                // InvitationManager.ClearItem; with Unity's default options a panel with no
                // receiver reports an error.
                spPaneltArr[i].SendMessage("ClearItem");
            }
        }
    }

    /// <summary>
    /// Lights the badge when some type-2 reward config, scanned by ID from 1 to the config count,
    /// is not yet received and its m_InvitePlayerCount is met by OverLv30Count or OverLv50Count.
    /// The config's level field picks which count is used. Example: level 30 with count 3 lights
    /// once OverLv30Count reaches 3. Level values other than 30 or 50 never light it.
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
        // With no role or invite info, bLight stays false and the badge is hidden.
        if (InviteTip != null)
            NGUITools.SetActive(InviteTip, bLight);
    }

    void CheckMaskTabButton()
    {
        // The invite button is hidden only when the mask check returns true; otherwise its active
        // state is left unchanged.
        if (DFMUtils.Instance.CheckMaskUi(UIMaskType.Friend_BtnInvite))
        {
            if (null != goInviteButton)
            {
                NGUITools.SetActive(goInviteButton, false);
            }
        }

    }
}
