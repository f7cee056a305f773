/*
 * Each constant's value equals its own name, so the string a receiver matches is the text shown
 * here, and changing a value changes the event.
 */
namespace MitaTec
{
    /// <summary>
    /// 逻辑层发给表现层的事件名（组是Utility.FROM_LOGIC_TO_GFX）
    /// </summary>
    public static class GfxEventId
    {
        public const string REFRESH_CURENTWAVEID = "REFRESH_CURENTWAVEID";
        public const string LOGIC_LOCALHOST_OUT = "LOGIC_LOCALHOST_OUT";
        public const string PLOT_CHARACTER_OUT = "PLOT_CHARACTER_OUT";
        public const string SET_ALL_GFX_USER_INFO = "SET_ALL_GFX_USER_INFO";
        public const string SEND_ONE_GFX_USER_INFO = "SEND_ONE_GFX_USER_INFO";
        public const string SEND_ONE_GFX_NPC_INFO = "SEND_ONE_GFX_NPC_INFO";
    }
}
