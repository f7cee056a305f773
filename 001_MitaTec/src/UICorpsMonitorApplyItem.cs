/*
 * Represents one applicant row in the corps application list. Init keeps the applicant's guid, the
 * corps guid and the nickname, which the agree and refuse handlers later send or show. Before Init
 * they stay 0 and null.
 */
using UnityEngine;
using MitaTec;

public class UICorpsMonitorApplyItem : UICorpsItem
{
    public UILabel lblClaimerLevel;
    private ulong m_CorpsGuid = 0UL;
    private ulong m_ClaimerGuid = 0UL;
    private string m_Name = null;

    protected override void StartImpl()
    {
    }
    
    protected override void UpdateImpl()
    {
    }

    public void Init(CorpsClaimerInfo info,ulong corpsGuid)
    {
        if (null != info)
        {
            m_ClaimerGuid = info.Guid;
            m_CorpsGuid = corpsGuid;
            PlayerConfig playerConfig =
                PlayerConfigProvider.Instance.GetPlayerConfig(info.HeroId);
			
            SetCorpsIcon(GetCorpsMemberPortrait(info.HeroId));
            SetCorpsName(info.Nickname);
			
			DFMUtils.Instance.SetVipMedalBeforeNickname(this.lblName, info.VipMedalId);
            SetCorpsFighting(info.FightScore);
			
            if (null != lblClaimerLevel)
            {
                lblClaimerLevel.text = "Lv." + info.Level;
            }
            m_Name = info.Nickname;
        }
    }

    public void OnAgreeBtnClick()
    {
        // A UI hint event is raised before the agree request goes to the lobby.
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
        LogicForGfxThread.PublishLogicEvent("ge_agree_corps_claimer", "lobby",
            new object[] { m_ClaimerGuid, m_CorpsGuid });
    }

    public void OnRefuseBtnClick()
    {
        MyAction<int> btnCallBack = new MyAction<int>(SendRefuse);
        // The confirmation dialog names the applicant and routes the pressed button's result to
        // SendRefuse.
        LogicForGfxThread.EventForGfx.Publish(
            "ge_show_dialog", "ui",
            Dict.Format("StrDictionary_String_862", m_Name), null,
            Dict.Get("StrDictionary_String_5"), Dict.Get("StrDictionary_String_10"),
          
            btnCallBack, false
            );
    }

    private void SendRefuse(int action)
    {
		// Only a result of 1 sends the refusal; any other value does nothing.
		if(action == 1)
		    LogicForGfxThread.PublishLogicEvent("ge_refuse_corps_claimer", "lobby", new object[] { m_ClaimerGuid, m_CorpsGuid });
    }

}
