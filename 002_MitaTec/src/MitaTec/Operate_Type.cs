namespace MitaTec
{
    /// <summary>
    /// How a Set*(Operate_Type, value) call treats its value: replace, add, or clear bits.
    /// </summary>
    public enum Operate_Type
    {
        OT_Absolute = 0,
        OT_Relative = 1,
        OT_AddBit = 2,
        OT_RemoveBit = 3,
    }
}
