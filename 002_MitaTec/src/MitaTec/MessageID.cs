/*
 * Event names used when lobby message results are published to the interface, while the group
 * names the interface's handler. Each constant's value is the same text as its name, so publisher
 * and subscriber must use the same constant.
 */
namespace MitaTec
{
    /// <summary>
    /// 大厅消息结果发给界面的事件名（组是界面的处理名）
    /// </summary>
    public static class MessageID
    {
        public const string ID_UPDATE_SHOP_INFO = "ID_UPDATE_SHOP_INFO";
        public const string ID_NEWTIP_PACK_DATA = "ID_NEWTIP_PACK_DATA";
        public const string ID_UPDATE_BAG_INFO = "ID_UPDATE_BAG_INFO";
        public const string ID_UPDATE_BAG_ADD_ITEM = "ID_UPDATE_BAG_ADD_ITEM";
        public const string ID_UPDATE_BAG_REDUCE_ITEM = "ID_UPDATE_BAG_REDUCE_ITEM";
        public const string ID_STUDY_SKILL = "ID_STUDY_SKILL";
        public const string ID_BUY_STAMINA_RESULT = "ID_BUY_STAMINA_RESULT";
        public const string ID_GUIDE = "ID_GUIDE";
        public const string ID_UPDATE_MISSION = "ID_UPDATE_MISSION";
        public const string ID_TIP = "ID_TIP";
        public const string ID_LEGACY_UPGRADE_RESULT = "ID_LEGACY_UPGRADE_RESULT";
        public const string ID_XSOUL_ADD_EXPERIENCE_RESULT = "ID_XSOUL_ADD_EXPERIENCE_RESULT";
        public const string ID_XSOUL_CHANGE_SHOW_MODEL_RESULT = "ID_XSOUL_CHANGE_SHOW_MODEL_RESULT";
    }
}
