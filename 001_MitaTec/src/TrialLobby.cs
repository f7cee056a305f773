/// <summary>
/// The trial window ("Trial"). The talent screen marks that the player is moving here to open the
/// talent fight.
/// </summary>
public class TrialLobby : UIBase
{
    public bool SignForAutoMoveOpenTalentFight = false;
}
