/*
 * Presentation-layer event names for talent dungeon loading and settlement and for the
 * everyday-first icon; each value matches its constant's name.
 */
namespace MitaTec
{
    /// <summary>
    /// 天赋副本与活动图标的表现层事件名（组是EGfxEventPriority）
    /// </summary>
    public static class EGfxEventID
    {
        public const string ShowTalDungLoadingTip = "ShowTalDungLoadingTip";
        public const string SettleTalentDungeonCombat = "SettleTalentDungeonCombat";
        public const string CloseTalDungLoad = "CloseTalDungLoad";
        public const string EnableEverydayFirstIcon = "EnableEverydayFirstIcon";
    }
}
