/*
 * Drives the corps members page: InitAllMembers fills one UICorpsMemberItem per member of the
 * current role's corps. It then sets the management button, the apply button and the
 * dissolve-or-exit label from the role's title. The button handlers open CorpsMgrPanel in
 * application or member-management mode, or ask for confirmation and then publish a dissolve or
 * quit event to the lobby. IsBoss and IsMember read LobbyClient.Instance.CurrentRole on every
 * call, so they reflect the corps data at that moment, including inside dialog callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;
public class UICorpsMgr : UIItemList
{
	public GameObject goApplyBtn;
	public GameObject goMembersMgrBtn;
	public UILabel lblDissolveOrExit;
	private RoleInfo m_RoleInfo = null;

    protected override void StartImpl()
    {
        // An exception from the base start is logged with its stack trace instead of being thrown
        // out of StartImpl.
        try
        {
            base.StartImpl();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
    } 

	public void InitAllMembers()
	{
		RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
		if(null == RoleInfo)
			return;
		
		if(null != RoleInfo.Corps && null != RoleInfo.Corps.Members)
		{
            int index = 0;
			foreach(KeyValuePair<ulong,CorpsMemberInfo> member in RoleInfo.Corps.Members)
			{
                CorpsMemberInfo cMeberInfo = member.Value;
                // index advances even when no row object comes back, so the count passed to
                // HideTheOtherItem equals the number of members.
                GameObject go = TryGetGameObject(index++);
                if (null == go)
                    continue;
                // The name packs the title into the high digits and 1,000,000 minus weekly
                // activeness into the low digits. For example, title value 0 with activeness 250
                // gives 1 × 10,000,000 + 999,750 = 10,999,750, so within one title a higher
                // activeness gives a smaller number.
                go.name = (((int)cMeberInfo.Title + 1) * 10000000 + (1000000-cMeberInfo.WeekActiveness)).ToString();
                UICorpsMemberItem item = go.GetComponent<UICorpsMemberItem>();
                if (null != item)
					item.Init(cMeberInfo);
			}
            HideTheOtherItem(index);
		}

		Reposion();
		
		if (RoleInfo.Corps != null)
		{
			bool bIsBoss = IsBoss();
            if (null != goMembersMgrBtn) { NGUITools.SetActive(goMembersMgrBtn, bIsBoss); }
			bool bIsMember = IsMember();
			// The apply button shows for any title other than TYPE_Member, and also when the role
			// is not found in Members.
			if (null != goApplyBtn) { NGUITools.SetActive(goApplyBtn, !bIsMember); }
			
			string str = bIsBoss ? "StrDictionary_String_828" : "StrDictionary_String_829";
            if (null != lblDissolveOrExit) { lblDissolveOrExit.text = Dict.Get(str); }
		}
	}

    public void OnApplicationBtnClick()
	{
        ShowCorpsMemberMgrPanel(UICorpsMonitorMgrType.TYPE_Application);
	}
	
	public void OnMgrBtnClick()
	{
		ShowCorpsMemberMgrPanel(UICorpsMonitorMgrType.TYPE_MemberMgr);
	}
	
    public void OnExitOrMgrBtnClick()
    {
        MyAction<int> btnCallBack = ExisOrMgrCallBack;
        string text = "StrDictionary_String_865";
        if (IsBoss())
        {
            text = "StrDictionary_String_866";
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, btnCallBack, text);
        }
        else
        {
            text = "StrDictionary_String_867";
            // For a non-boss exit, the dialog shows the PunishmentTime from the corps config with
            // id 1, or 24 when that config is missing.
            CorpsConfig corpsConfig = CorpsConfigProvider.Instance.GetCorpsConfig(1);
            int coolDownTime = 24;
            if (null != corpsConfig)
            {
                coolDownTime = corpsConfig.PunishmentTime;
            }
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, btnCallBack, text, coolDownTime);
        }

    }

    private void ExisOrMgrCallBack(int param)
	{
		// A result of 2 does nothing, and any other value sends the event. Boss status is checked
		// again here, at the moment the dialog is answered.
		if(param == 2)
            return;
		
		RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
        if (null == RoleInfo)
            return;
		
		if(IsBoss())
			LogicForGfxThread.PublishLogicEvent("ge_dissolve_corps", "lobby", new object[] { RoleInfo.Corps.Guid });
		else
			LogicForGfxThread.PublishLogicEvent("ge_quit_corps", "lobby", new object[] { RoleInfo.Corps.Guid });
	}
	
	
	private void ShowCorpsMemberMgrPanel(UICorpsMonitorMgrType mgrType)
	{
		UIManager.Instance.ShowWindowByName("CorpsMgrPanel");
		GameObject go = UIManager.Instance.GetWindowGoByName("CorpsMgrPanel");
		if (go != null)
        {
            UICorpsMonitorMgrPanel panel = go.GetComponent<UICorpsMonitorMgrPanel>();
            if (panel != null)
            {
                panel.Init(mgrType);
            }
        }
    }
	
	private bool IsBoss()
	{
		RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
		if(null != RoleInfo && null != RoleInfo.Corps)
		{
			foreach(KeyValuePair<ulong,CorpsMemberInfo> member in RoleInfo.Corps.Members)
			{
				CorpsMemberInfo cMeberInfo = member.Value;
				if(cMeberInfo.Guid == RoleInfo.Guid && cMeberInfo.Title == CorpsTitle.TYPE_Boss)
					return true;
			}
		}
		return false;
	}
	
	private bool IsMember()
	{
		RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
		if(null != RoleInfo && null != RoleInfo.Corps)
		{
			foreach(KeyValuePair<ulong,CorpsMemberInfo> member in RoleInfo.Corps.Members)
			{
				CorpsMemberInfo cMeberInfo = member.Value;
				if(cMeberInfo.Guid == RoleInfo.Guid && cMeberInfo.Title == CorpsTitle.TYPE_Member)
					return true;
			}
		}
		return false;
	}
}
