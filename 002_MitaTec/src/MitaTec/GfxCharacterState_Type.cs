/*
 * The flag values are 1, 4 and 8, and they combine with bitwise or.
 */
namespace MitaTec
{
    /// <summary>
    /// 角色在表现层的受控状态，按位
    /// </summary>
    [System.Flags]
    public enum GfxCharacterState_Type
    {
        Stiffness = 1 << 0,
        GetUp = 1 << 2,
        Grab = 1 << 3,
    }
}
