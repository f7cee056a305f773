/*
 * Represents one member row in the corps management panel, with appoint, kick and transfer
 * buttons. Init caches the member's guid, the corps guid and the title. RefreshPanelNormal and
 * RefreshPanelTransfer then switch the row between normal and transfer mode, looking the member up
 * again in the current role's corps. Appoint buttons toggle a title using the cached m_MemberDuty,
 * while kick and transfer first ask for confirmation in a dialog whose callback ignores result 2.
 * Choosing transfer on the boss row puts every row of CorpsMgrPanel into transfer mode, after
 * which another row's transfer button hands the corps to that member.
 */
using UnityEngine;
using MitaTec;

public class UICorpsMonitorMgrItem : UICorpsItem
{
	public GameObject goAppointCaptain;
    public GameObject goAppointStaff;
    public GameObject goKickOff;
	public GameObject goTransfer;
	
	public UILabel goTransferLabel;
	public UILabel lblWeeklyAcivity;
	public UILabel lblDuty;
	public UILabel lblAppointDuty;
	public UILabel lblCancelAppoint;
	public GameObject goStaffSelect;
	public GameObject goCaptainSelect;
	public UILabel lblScore;
	
	
    private ulong m_CorpsGuid = 0UL;
    private ulong m_MemberGuid = 0UL;
	/// <summary>
	/// Init fills these fields. SetAppointDuty also replaces the title, and the title decides what
	/// the appoint buttons send.
	/// </summary>
	private CorpsTitle m_MemberDuty = CorpsTitle.TYPE_Member;

    protected override void StartImpl()
    {
    }
    
    protected override void UpdateImpl()
    {
    }
	
    public void Init(CorpsMemberInfo info, ulong corpsGuid)
    {
        if (info != null)
        {
            m_MemberGuid = info.Guid;
            m_CorpsGuid = corpsGuid;
            
            m_MemberDuty = info.Title;
            
            // m_MemberGuid must be set before this call, because RefreshPanelNormal finds the
            // member by that guid in the live corps data, not from info.
            RefreshPanelNormal();
			
            SetCorpsIcon(GetCorpsMemberPortrait(info.HeroId));
            SetCorpsName(info.Nickname);
			
			DFMUtils.Instance.SetVipMedalBeforeNickname(this.lblName, info.VipMedalId);
			
			SetAppointDuty(info.Title);
			
            if( lblWeeklyAcivity != null)
            {
                lblWeeklyAcivity.text = info.WeekActiveness.ToString();
            }
			
			if(lblDuty != null)
			{
                string titleStr = GetMemberTitle(info);
                string str = Dict.Get(titleStr);
				lblDuty.text = str;
			}
			
	
            if (null != lblScore)
            {
                lblScore.text = "" + info.FightScore;
            }
        }
    }
	
	public void RefreshPanel(UICorpsRefreshType type)
	{
		switch(type)
		{
			case UICorpsRefreshType.TYPE_Normal:
				RefreshPanelNormal();
				break;
			case UICorpsRefreshType.TYPE_Transfer:
				RefreshPanelTransfer();
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// In normal mode the transfer button shows only on the boss row, and only when the corps has
	/// more than one member. Every non-boss row shows the appoint and kick buttons, whatever its
	/// title.
	/// </summary>
	public void RefreshPanelNormal()
	{
		CorpsMemberInfo memberInfo = GetMemberInfoById(m_MemberGuid);
        if (null == memberInfo)
            return;
			
        // The button is hidden first, so non-boss rows, and a boss row in a one-member corps,
        // leave it hidden.
        SetGameObjectVisible(goTransfer, false);
        if (memberInfo.Title == CorpsTitle.TYPE_Boss)
        {
            SetGameObjectVisible(goAppointCaptain, false);
            SetGameObjectVisible(goAppointStaff, false);
            SetGameObjectVisible(goKickOff, false);
            
			RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
			if (null == RoleInfo)
				return;
				
			if (RoleInfo.Corps.Members.Count > 1)
			{
					SetGameObjectVisible(goTransfer, true);
			}
			
			goTransferLabel.text = Dict.Get("StrDictionary_String_878");
			
        }
        else if (memberInfo.Title == CorpsTitle.TYPE_Staff)
        {
            SetGameObjectVisible(goAppointCaptain, true);
            SetGameObjectVisible(goAppointStaff, true);
            SetGameObjectVisible(goKickOff, true);
        }
        else if (memberInfo.Title == CorpsTitle.TYPE_Captain)
        {
            SetGameObjectVisible(goAppointCaptain, true);
            SetGameObjectVisible(goAppointStaff, true);
            SetGameObjectVisible(goKickOff, true);
        }
        else
        {
            SetGameObjectVisible(goAppointCaptain, true);
            SetGameObjectVisible(goAppointStaff, true);
            SetGameObjectVisible(goKickOff, true);
        }
	}
	
	/// <summary>
	/// Transfer mode hides appoint and kick on all rows, and shows a relabelled transfer button on
	/// every row except the boss's.
	/// </summary>
	public void RefreshPanelTransfer()
	{
		CorpsMemberInfo memberInfo = GetMemberInfoById(m_MemberGuid);
        if (null == memberInfo)
            return;

        SetGameObjectVisible(goAppointCaptain, false);
        SetGameObjectVisible(goAppointStaff, false);
        SetGameObjectVisible(goKickOff, false);

        if (memberInfo.Title == CorpsTitle.TYPE_Boss)
        {
            SetGameObjectVisible(goTransfer, false);
        }
        else
        {
			SetGameObjectVisible(goTransfer, true);
			
			if(null != goTransferLabel)
			{
			    goTransferLabel.text = Dict.Get("StrDictionary_String_877");
			}
			
        }
	}
	
    /// <summary>
    /// This is a toggle: a captain is set back to TYPE_Member, and any other title is appointed
    /// TYPE_Captain. The title checked is the cached one from Init or the last SetAppointDuty call.
    /// </summary>
    public void OnAppointCaptainBtnClick()
    {
        if(m_MemberDuty==CorpsTitle.TYPE_Captain)
        {
            LogicForGfxThread.PublishLogicEvent("ge_appoint_corps_member", "lobby",
            new object[] { m_MemberGuid, CorpsTitle.TYPE_Member, m_CorpsGuid});
        }
        else
        {
            LogicForGfxThread.PublishLogicEvent("ge_appoint_corps_member", "lobby",
            new object[] { m_MemberGuid, CorpsTitle.TYPE_Captain, m_CorpsGuid});            
        }
    }

    /// <summary>
    /// Same toggle for staff: TYPE_Staff goes back to TYPE_Member, and any other title becomes
    /// TYPE_Staff.
    /// </summary>
    public void OnAppointStaffBtnClick()
    {
        if(m_MemberDuty==CorpsTitle.TYPE_Staff)
        {
            LogicForGfxThread.PublishLogicEvent("ge_appoint_corps_member", "lobby",
            new object[] { m_MemberGuid, CorpsTitle.TYPE_Member, m_CorpsGuid});
        }
        else
        {
            LogicForGfxThread.PublishLogicEvent("ge_appoint_corps_member", "lobby",
            new object[] { m_MemberGuid, CorpsTitle.TYPE_Staff, m_CorpsGuid});            
        }        

    }

    public void OnKickOffBtnClick()
    {
        // No dialog is shown when the member can no longer be found in the corps.
        CorpsMemberInfo memberInfo = GetMemberInfoById(m_MemberGuid);
        if (null == memberInfo)
            return;
		
        MyAction<int> btnCallBack = KickoutCorpsMemberCallBack;

        DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, btnCallBack, "StrDictionary_String_865");
    }
    
    private void KickoutCorpsMemberCallBack(int param)
    {
		if(param == 2)
            return;
        LogicForGfxThread.PublishLogicEvent("ge_kickout_corps_member", "lobby", new object[] { m_MemberGuid, m_CorpsGuid });
    }
	
	/// <summary>
	/// On the boss row this starts transfer mode. On any other row it asks for confirmation before
	/// handing the corps to that member, showing the member's nickname in the dialog.
	/// </summary>
	public void OnKickransferBtnClick()
	{
		CorpsMemberInfo memberInfo = GetMemberInfoById(m_MemberGuid);
        if (null == memberInfo)
            return;
			
		if (memberInfo.Title ==  CorpsTitle.TYPE_Boss)
		{
			  MyAction<int> btnCallBack = KickOwnerTransferCorpsCallBack;
        		DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, btnCallBack, "StrDictionary_String_875");

		}
		else
		{
			 MyAction<int> btnCallBack = KickTransferBtnCallBackint;
			 CorpsMemberInfo curInfo = GetMemberInfoById(m_MemberGuid);
			 if (null == curInfo)
	            return;
        		
			 DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, btnCallBack, "StrDictionary_String_876",
		            curInfo.Nickname);
		}
	}
	 
	
	/// <summary>
	/// This only switches the CorpsMgrPanel rows into transfer mode; nothing is sent to the lobby
	/// here.
	/// </summary>
	private void KickOwnerTransferCorpsCallBack(int param)
    {
		if(param == 2)
            return;

		GameObject go = UIManager.Instance.GetWindowGoByName("CorpsMgrPanel");
		if (go != null)
        {
            UICorpsMonitorMgrPanel panel = go.GetComponent<UICorpsMonitorMgrPanel>();
            if (panel != null)
            {
                panel.RefreshPanelRefreshType(UICorpsRefreshType.TYPE_Transfer);
            }
        }
		
    }
	
	/// <summary>
	/// Returns null when there is no current role or when the guid is not among the corps members.
	/// </summary>
	private CorpsMemberInfo GetMemberInfoById(ulong membern_guid)
	{
		RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
		if (RoleInfo == null)
			return null;			

		CorpsMemberInfo _info = RoleInfo.Corps.GetMemberInfoById(membern_guid);
		if(_info == null)
			return null;
			
		return _info;
	}
	
	
	private void KickTransferBtnCallBackint(int param)
    {
		if(param == 2)
            return;	
			
		// OnReFinish and OnFinishFailed are registered with the wait_operation_result UI event
		// before the transfer request is sent. OnReFinish sends the same request again with the
		// same guids, and OnFinishFailed hides CorpsMgrPanel.
		LogicForGfxThread.EventForGfx.Publish("wait_operation_result", "ui",
                new MyAction(OnReFinish), 10,
                new MyAction(OnFinishFailed));
		
		LogicForGfxThread.PublishLogicEvent("ge_transfer_corps_to_member", "lobby", new object[] { m_MemberGuid, m_CorpsGuid });
    }
	
    private void OnReFinish()
    {
        LogicForGfxThread.PublishLogicEvent("ge_transfer_corps_to_member", "lobby", new object[] { m_MemberGuid, m_CorpsGuid });
    }

    private void OnFinishFailed()
    {
        UIManager.Instance.HideWindowByName("CorpsMgrPanel");
    }
	
	/// <summary>
	/// Updates the cached title and the selection markers. Captain activates only the captain
	/// marker, Staff only the staff marker, and Member neither; any other title, such as Boss,
	/// leaves the markers as they were.
	/// </summary>
	public void SetAppointDuty(CorpsTitle curTitle)
	{
		m_MemberDuty = curTitle;
		
		if(m_MemberDuty == CorpsTitle.TYPE_Member)
		{
			SetWidgetGray(goStaffSelect, false);
			SetWidgetGray(goCaptainSelect, false);
			
		}
		
		if(m_MemberDuty == CorpsTitle.TYPE_Captain)
		{
			SetWidgetGray(goStaffSelect, false);
			SetWidgetGray(goCaptainSelect, true);
		}
		
		if(m_MemberDuty == CorpsTitle.TYPE_Staff)
		{
			SetWidgetGray(goStaffSelect, true);			
			SetWidgetGray(goCaptainSelect, false);
		}
	}
	
	/// <summary>
	/// Sets go active when isSelect is true and inactive otherwise; a null object is skipped.
	/// </summary>
	void SetWidgetGray(GameObject go, bool isSelect)
	{
		if (null != go)
        {
            NGUITools.SetActive(go, isSelect);
        }
	}
	
	void SetGameObjectVisible(GameObject go, bool visible)
	{
		if (go != null)
        {
	        NGUITools.SetActive(go, visible);
        }
	}
}
