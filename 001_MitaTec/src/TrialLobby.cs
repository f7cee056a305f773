/// <summary>
/// The trial window ("Trial"): the hub whose entries open each trial's own window (the gold, monster
/// slaughter, stronghold defence and attack intros in "TrialIntro", the secret area, the partner
/// challenge). Closing a trial window reopens the hub (UnifyTitle). The talent screen marks that the
/// player is moving here to open the talent fight: the hub then opens "TalentDungeon" once.
/// </summary>
public class TrialLobby : UIBase
{
    public bool SignForAutoMoveOpenTalentFight = false;

    protected override void OnEnableImpl()
    {
        if (SignForAutoMoveOpenTalentFight)
        {
            SignForAutoMoveOpenTalentFight = false;
            OpenTrialWindow("TalentDungeon");
        }
    }

    public void OnJinBiClick()
    {
        OpenIntro(TrialIntroType.JinBi);
    }

    public void OnShiLianClick()
    {
        OpenIntro(TrialIntroType.ShiLian);
    }

    public void OnDefensiveClick()
    {
        OpenIntro(TrialIntroType.Defensive);
    }

    public void OnSiegeClick()
    {
        OpenIntro(TrialIntroType.Siege);
    }

    public void OnSecretAreaClick()
    {
        OpenTrialWindow("TrialIntro_SecretArea");
    }

    public void OnPartnerClick()
    {
        OpenTrialWindow("TrialIntro_Partner");
    }

    private void OpenIntro(TrialIntroType type)
    {
        OpenTrialWindow("TrialIntro");
        UnityEngine.GameObject go = UIManager.Instance.GetWindowGoByName("TrialIntro");
        if (null != go)
        {
            TrialIntro intro = go.GetComponent<TrialIntro>();
            if (null != intro)
            {
                intro.SetIntroType(type);
            }
        }
    }

    private void OpenTrialWindow(string windowName)
    {
        UIManager.Instance.HideWindowByName("Trial");
        UIManager.Instance.ShowWindowByName(windowName);
    }
}
