/*
 * Fills one row of the corps member list from a CorpsMemberInfo, and opens the DynamicFriend
 * window for that member when the row is clicked. Init keeps the info in m_corpsMemberInfo, which
 * OnClick reads later, so a click before Init, or after Init with null, does nothing. Each label
 * is optional and is skipped when unassigned.
 */
using UnityEngine;
using MitaTec;

public class UICorpsMemberItem : UICorpsItem
{
    public UILabel lblDuty;
	public UILabel lblWeeklyActivity;
    public UILabel lblStatus;
    public UILabel lblLevel;
    public UILabel lblScore;
	
    private CorpsMemberInfo m_corpsMemberInfo = null;
	
    /// <summary>
    /// A null memberInfo leaves both the row and the stored info unchanged.
    /// </summary>
    public void Init(CorpsMemberInfo memberInfo)
    {
        if (null != memberInfo)
        {
            m_corpsMemberInfo = memberInfo;
            SetCorpsName(memberInfo.Nickname);
			
			// VIP标志
			DFMUtils.Instance.SetVipMedalBeforeNickname(this.lblName, memberInfo.VipMedalId);
			
            string title = GetMemberTitle(memberInfo);
            if (lblDuty != null)
            {
                lblDuty.text = Dict.Get(title);
            }
			
			if (lblWeeklyActivity != null)
            {
                lblWeeklyActivity.text = memberInfo.WeekActiveness.ToString();
            }

            PlayerConfig playerConfig =
                PlayerConfigProvider.Instance.GetPlayerConfig(memberInfo.HeroId);

            SetCorpsIcon(GetCorpsMemberPortrait(memberInfo.HeroId));

            if (null != lblStatus)
            {
                string lastonline = Dict.Get("StrDictionary_String_794");

                // Online members keep the default text. Offline members get a different key, which
                // is replaced by a formatted day count when the conditions below hold.
                if (!memberInfo.IsOnline)
                {
                    System.DateTime dtBase = new System.DateTime(1970, 1, 1, 0, 0, 0);
                    // LastLoginTime is read as seconds after 1970-01-01 00:00, shifted by 8 hours,
                    // and then subtracted from the device's local DateTime.Now.
                    System.DateTime dtLastLogin = dtBase.AddHours(8).AddSeconds(memberInfo.LastLoginTime);
                    System.DateTime dtCurTime = System.DateTime.Now;
                    System.TimeSpan span = dtCurTime - dtLastLogin;

                    lastonline = Dict.Get("StrDictionary_String_793");
					// Ceiling rounds any partial day up: a login 26 hours ago gives TotalDays 1.08
					// and lastDays 2. A login 3 hours ago on the same day-of-month keeps the plain
					// offline text, because the Day values match.
					int lastDays = (int)System.Math.Ceiling(span.TotalDays);
					if (lastDays > 0 && dtCurTime.Day != dtLastLogin.Day)
                    {
                        string dayStr = Dict.Get("StrDictionary_String_792");
						lastonline = string.Format(dayStr, lastDays);
                    }
                }

                lblStatus.text = lastonline;
            }

            if (null != lblLevel)
            {
                lblLevel.text = "Lv." + memberInfo.Level;
            }

            if (null != lblScore)
            {
                lblScore.text = "" + memberInfo.FightScore;
            }
        }
    }

    //查看好友信息
    public void OnClick()
    {
        RoleInfo RoleInfo = LobbyClient.Instance.CurrentRole;
        if (RoleInfo == null)
            return;

        if(m_corpsMemberInfo==null)
            return;

        // Clicking the current role's own row opens nothing.
        if (m_corpsMemberInfo.Guid == RoleInfo.Guid)
            return;
        
        UIManager.Instance.ShowWindowByName("DynamicFriend");
        GameObject obj = UIManager.Instance.GetWindowGoByName("DynamicFriend");
        if (null != obj)
        {
            UIPanel panel = obj.GetComponent<UIPanel>();
            if (panel == null)
                return;

            panel.depth = 25;

            DynamicFriend script = obj.GetComponent<DynamicFriend>();
            if (script == null)
                return;

            // The corps id passed is the current role's CorpsId, not one read from the member
            // info.
            script.SetScoreInfo(m_corpsMemberInfo.Nickname, m_corpsMemberInfo.Level, m_corpsMemberInfo.FightScore, RoleInfo.CorpsId
                , m_corpsMemberInfo.VipMedalId);
            script.SetHeadInfo(m_corpsMemberInfo.HeroId);
        }
    }
}
