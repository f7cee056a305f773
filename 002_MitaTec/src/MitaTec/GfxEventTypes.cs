/*
 * Names the events raised on lobby results for fashion compounding, VIP medals, magic washing and
 * compounding, item combining, equipment refining and record red dots.
 */
namespace MitaTec
{
    /// <summary>
    /// 大厅消息结果发给表现层的事件名（组是EventChannel）
    /// </summary>
    public static class GfxEventTypes
    {
        /// <summary>
        /// Each value equals its constant's name, so editing a value changes the event string
        /// carried on the channel even though the constant name stays the same.
        /// </summary>
        public const string GfxEvent_CompoundFashionClothSuccess = "GfxEvent_CompoundFashionClothSuccess";
        public const string GfxEvent_CompoundFashionMountSuccess = "GfxEvent_CompoundFashionMountSuccess";
        public const string GfxEvent_CompoundFashionWeaponSuccess = "GfxEvent_CompoundFashionWeaponSuccess";
        public const string GfxEvent_CompoundFashionResult = "GfxEvent_CompoundFashionResult";
        public const string GfxEvent_VipMedalResult = "GfxEvent_VipMedalResult";
        public const string GfxEvent_MagicInWash = "GfxEvent_MagicInWash";
        public const string GfxEvent_MagicCompoundUpdate = "GfxEvent_MagicCompoundUpdate";
        public const string GfxEvent_VipMedalHintErased = "GfxEvent_VipMedalHintErased";
        public const string GfxEvent_ItemCombineResult = "GfxEvent_ItemCombineResult";
        public const string GfxEvent_RefineEquipResult = "GfxEvent_RefineEquipResult";
        public const string GfxEvent_RefreshRecordReddot = "GfxEvent_RefreshRecordReddot";
    }
}
