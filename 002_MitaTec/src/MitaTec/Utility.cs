/*
 * A static holder for one string constant whose value equals its name.
 */
namespace MitaTec
{
    public static class Utility
    {
        /// <summary>
        /// 逻辑层发给表现层的事件组
        /// </summary>
        public const string FROM_LOGIC_TO_GFX = "FROM_LOGIC_TO_GFX";
    }
}
