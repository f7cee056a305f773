using MitaTec;

/// <summary>
/// The title bar of a full-screen window, with the role's two diamond counts: yellow (GoldCash) and
/// red (Gold), as on the main title.
/// </summary>
public class UICommonTitle : UIBase
{
    public UILabel lblYellowDiamond;
    public UILabel lblDiamond;

    /// <summary>
    /// Re-reads both counts from the current role; nothing changes while there is no role.
    /// </summary>
    public void RefreshDiamond()
    {
        RoleInfo ri = LobbyClient.Instance.CurrentRole;
        if (null == ri)
        {
            return;
        }
        if (null != lblYellowDiamond)
        {
            lblYellowDiamond.text = ri.GoldCash.ToString();
        }
        if (null != lblDiamond)
        {
            lblDiamond.text = ri.Gold.ToString();
        }
    }
}
