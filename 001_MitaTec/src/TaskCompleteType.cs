/// <summary>
/// Task completion kinds numbered from 1, with T_common as 1 and T_Trea as 2.
/// </summary>
public enum TaskCompleteType
{
    T_common = 1,
    T_Trea,
}
