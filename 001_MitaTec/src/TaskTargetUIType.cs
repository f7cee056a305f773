/// <summary>
/// Task target UI kinds, where T_None is 0, followed by battle, PVP and the two active kinds.
/// </summary>
public enum TaskTargetUIType
{
    T_None = 0,
    T_Battle,
    T_Pvp,
    T_Active_Single,
    T_Active_Multy,
}
