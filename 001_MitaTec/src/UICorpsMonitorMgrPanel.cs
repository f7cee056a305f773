/*
 * Fills CorpsMgrPanel in one of two modes. Application mode lists the applicants in Corps.Confirms
 * using the apply-item template and shows the sweep button. Member-management mode lists every
 * member using the management-item template and hides the sweep button. RefreshPanelRefreshType
 * passes a refresh type to each management row, which UICorpsMonitorMgrItem uses to switch between
 * normal and transfer mode.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class UICorpsMonitorMgrPanel : UIItemList
{
	public UILabel lblTitle;
	public GameObject goMgrItem;
	public GameObject goApplyItem;
    public GameObject goSweepButton;
	
	protected override void UpdateImpl()
	{ }
	
    public void ClearRequest()
    {
        try
        {
     
            // Publishing the clear request is wrapped so that an exception is logged with its
            // stack trace instead of being thrown.
            LogicForGfxThread.PublishLogicEvent("ge_corps_clearrequest", "lobby");
          
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }

    }

	public void Init(UICorpsMonitorMgrType mgrType)
    {
		GameObject g  = mgrType == UICorpsMonitorMgrType.TYPE_Application? goApplyItem : goMgrItem;
		string desc = mgrType == UICorpsMonitorMgrType.TYPE_Application ? "StrDictionary_String_856": "StrDictionary_String_857";    
		string strTitle = Dict.Get(desc);
		if (null != lblTitle)
        {
            lblTitle.text = strTitle;
        }

        RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
        // Without a current role or corps, only the title is set; the rows are left as they were
        // and are not repositioned.
        if (null != RoleInfo && null != RoleInfo.Corps)
        {
            int index = 0;
            
			if(mgrType == UICorpsMonitorMgrType.TYPE_Application)
			{
				if (null != goSweepButton)
                {
                    NGUITools.SetActive(goSweepButton, true);
                }

				for (int i = 0; i < RoleInfo.Corps.Confirms.Count; ++i)
				{
					// Null applicant entries are skipped without using up a row index.
					if (null == RoleInfo.Corps.Confirms[i])
						continue ;
					GameObject obj = TryGetGameObject(index++,goApplyItem);
					if (null == obj)
						continue;
					UICorpsMonitorApplyItem item = obj.GetComponent<UICorpsMonitorApplyItem>();
					if (null != item)
					{					
						item.Init(RoleInfo.Corps.Confirms[i],RoleInfo.Corps.Guid);
					}
				}
			}
			
			if (mgrType == UICorpsMonitorMgrType.TYPE_MemberMgr)
			{
                if (null != goSweepButton)
                {
                    NGUITools.SetActive(goSweepButton, false);
                }
                    
				foreach (KeyValuePair<ulong, CorpsMemberInfo> member in RoleInfo.Corps.Members)
                {
                    CorpsMemberInfo cMemberInfo = member.Value;
                    GameObject obj = TryGetGameObject(index++,goMgrItem);
                    if (null == obj)
                        continue;
                    // Each row is named after the numeric value of the member's title.
                    obj.name = ((int)cMemberInfo.Title).ToString();
                    UICorpsMonitorMgrItem item = obj.GetComponent<UICorpsMonitorMgrItem>();
                    if (null != item)
                    {
                        item.Init(cMemberInfo,RoleInfo.Corps.Guid);
                    }
                }
			}

            // Both modes share index, so every row past the filled count is handed to
            // HideTheOtherItem.
            HideTheOtherItem(index);
	        Reposion();
        }


    }
	
	public void RefreshPanelRefreshType(UICorpsRefreshType type)
	{
		for (int i = 0; i < items.Count; ++i)
        {
            if (null == items[i]) // 有可能为null，按钮事件
                continue;
				
			// Rows without a UICorpsMonitorMgrItem, such as applicant rows, are passed over.
			UICorpsMonitorMgrItem item = items[i].GetComponent<UICorpsMonitorMgrItem>();
            if (null != item)
            {
                item.RefreshPanel(type);
            }
        }
	}
}
