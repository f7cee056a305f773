/// <summary>
/// Holds one packed version constant as an unsigned enum value.
/// </summary>
public enum CodeVersion : uint
{
    Value = 0x01011201,
}
