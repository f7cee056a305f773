/// <summary>
/// Three sections numbered 0 to 2, with Invalid set to -1.
/// </summary>
public enum Section  
{
    Invalid = -1,
    First,
    Second,
    Third
}
