/// <summary>
/// Trial intro kinds, with None at 0 followed by five trial modes.
/// </summary>
public enum TrialIntroType
{
    None,
    JinBi,
    ShiLian,
    Defensive,
    Siege,//攻城
    Partner,
}
