namespace MitaTec
{
    /// <summary>
    /// Kind of a scene drop.
    /// </summary>
    public enum DropOutType
    {
        GOLD = 0,
        HP,
        MP,
        MULT_GOLD,
    }
}
