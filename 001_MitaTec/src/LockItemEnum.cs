/// <summary>
/// Features that open by level.
/// </summary>
public enum LockItemEnum
{
    SecretArea,
}
