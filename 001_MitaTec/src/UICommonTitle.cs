/*
 * Fills the title bar from the current role each time the window is enabled; with no role, or with
 * a label left unassigned, the old text stays.
 */
using MitaTec;

/// <summary>
/// 窗口的标题栏：显示角色的钻石与金币。
/// </summary>
public class UICommonTitle : UIBase
{
    public UILabel lblDiamond;
    public UILabel lblMoney;

    protected override void OnEnableImpl()
    {
        RefreshDiamond();
    }

    public void RefreshDiamond()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }
        if (null != lblDiamond)
        {
            lblDiamond.text = role.Gold.ToString();
        }
        if (null != lblMoney)
        {
            lblMoney.text = role.Money.ToString();
        }
    }
}
