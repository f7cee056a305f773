/// <summary>
/// The choices of the smart-choice popup; the value is also the index of its button.
/// </summary>
public enum ECmbType
{
    ECmbType_Exp,
}
