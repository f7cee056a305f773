/*
 * Keys for Dict lookups used by the logic layer; each constant's value equals its name.
 */
namespace MitaTec
{
    /// <summary>
    /// 逻辑层用到的 Dict 键
    /// </summary>
    public static class DictionaryId
    {
        public const string kPlayerWithInhere = "PlayerWithInhere";
        public const string kPlayerBeKill = "PlayerBeKill";
        public const string kUnknownPlayer = "UnknownPlayer";
    }
}
