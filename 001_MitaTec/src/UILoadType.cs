/// <summary>
/// Three load modes: DontLoad is -1, NoneActive is 0 and Active is 1.
/// </summary>
public enum UILoadType
{
    DontLoad = -1,
    NoneActive = 0,
    Active = 1,
}
