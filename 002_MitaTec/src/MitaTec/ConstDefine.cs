namespace MitaTec
{
    /// <summary>
    /// Impact parameter values: the kind of value a recover impact restores (parameter 1).
    /// </summary>
    public static class ConstDefine
    {
        public const string kiLifeNum = "0";
        public const string kiEnergyNum = "1";
    }
}
