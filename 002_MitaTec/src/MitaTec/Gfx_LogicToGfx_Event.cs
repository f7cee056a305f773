/*
 * Each constant equals its own identifier, so the published event name matches the field name.
 * Subscribers on the engine side must use the same strings.
 */
namespace MitaTec
{
    /// <summary>
    /// 场景流程中逻辑层发给表现层的事件名（组是GfxForLogicThread.ModuleType_*）
    /// </summary>
    public static class Gfx_LogicToGfx_Event
    {
        public const string Type_SceneTerminate = "Type_SceneTerminate";
        public const string Type_Message = "Type_Message";
        public const string Type_BattleLoadTimeTick = "Type_BattleLoadTimeTick";
        public const string Type_SceneLoading = "Type_SceneLoading";
        public const string Type_SceneIsReady = "Type_SceneIsReady";
        public const string Type_NotifyRemotePlayerLuaLeave = "Type_NotifyRemotePlayerLuaLeave";
    }
}
