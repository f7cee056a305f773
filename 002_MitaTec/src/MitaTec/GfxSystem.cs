/*
 * Turns a module and an event number into an event name and group, then hands them to
 * GfxForLogicThread.PublishGfxEvent, so delivery happens on the engine side's tick. System-module
 * events listed in s_SystemEvents go out under their mapped name in group "ui". Every other event
 * goes out under a name derived from the number, in a group named after the module.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 逻辑层按模块与事件号向表现层发布事件：事件号换成界面订阅的事件名与分组，经GfxForLogicThread.PublishGfxEvent
    /// 在表现层的Tick上送达。时装部位Head在界面上是翅膀（wing）。没有对应界面事件的事件号按枚举名发布，分组为模块名。
    /// </summary>
    public static class GfxSystem
    {
        /// <summary>
        /// 英雄展示层的对象id（LogicForGfxThread.RememberGameObject登记的id），逻辑层经它向该层发消息。
        /// </summary>
        public static int UIHeroLayerGuid
        {
            get { return s_UIHeroLayerGuid; }
            set { s_UIHeroLayerGuid = value; }
        }

        public static void PublishGfxEvent(GfxModuleID module, int evt, params object[] args)
        {
            string name;
            string group;
            // A mapped System event gets group "ui", e.g. BuyClothResult publishes
            // "ge_buy_fashion_cloth_result" in "ui".
            if (module == GfxModuleID.System && s_SystemEvents.TryGetValue((GfxSystemEvent)evt, out name)) {
                group = "ui";
            } else {
                // An unmapped System event uses the enum name, e.g. evt 11 publishes
                // "UpdateVitality" in group "System". For other modules, and for numbers outside
                // the enum, the decimal number is used instead.
                name = module == GfxModuleID.System ? ((GfxSystemEvent)evt).ToString() : evt.ToString();
                group = module.ToString();
            }
            // A null args array, passed explicitly by a caller, is replaced by an empty array
            // before queuing.
            GfxForLogicThread.PublishGfxEvent(name, group, args ?? new object[0]);
        }

        private static int s_UIHeroLayerGuid = 0;
        private static Dictionary<GfxSystemEvent, string> s_SystemEvents = new Dictionary<GfxSystemEvent, string> {
            { GfxSystemEvent.BuyClothResult, "ge_buy_fashion_cloth_result" },
            { GfxSystemEvent.BuyHeadResult, "ge_buy_fashion_wing_result" },
            { GfxSystemEvent.BuyWeaponResult, "ge_buy_fashion_weapon_result" },
            { GfxSystemEvent.UseClothResult, "ge_mount_fashion_cloth_result" },
            { GfxSystemEvent.UseHeadResult, "ge_mount_fashion_wing_result" },
            { GfxSystemEvent.UseWeaponResult, "ge_mount_fashion_weapon_result" },
            { GfxSystemEvent.OffClothResult, "ge_unmount_fashion_cloth_result" },
            { GfxSystemEvent.OffHeadResult, "ge_unmount_fashion_wing_result" },
            { GfxSystemEvent.OffWeaponResult, "ge_unmount_fashion_weapon_result" },
            { GfxSystemEvent.FashionOverdue, "ge_fashion_overdue" },
            { GfxSystemEvent.FashionShowResult, "ge_fashion_show_result" },
            { GfxSystemEvent.InviteInfo_InitData, "ge_invite_update" },
        };
    }
}
