/*
 * Subscribers match these strings by value, so changing a value breaks every listener unless both
 * sides change together. Most constants hold their own name as their value; the rest hold a name
 * that the UI subscribes with.
 */
namespace MitaTec
{
    /// <summary>
    /// 战斗中逻辑层发给表现层的事件名与组名（PublishGfxEvent），以及发给剧情的消息名（StoryManager.SendMessage）。
    /// 界面订阅了的事件用界面的名字：聊天消息（ChatSystem的ge_chat_add_msg/chat，参数相同）、复活倒计时（CDRelive的ge_cd_relive/ui）、
    /// 军团战死亡（CorpsBattleDead的ge_corps_battle_role_dead/ui）。
    /// </summary>
    public static class ClientSystemGfx
    {
        public const string ActivityMessage = "ActivityMessage";
        public const string AddMessage = "chat";
        public const string ChatMessage = "ge_chat_add_msg";
        public const string DeadCheck = "DeadCheck";
        public const string Exit = "Exit";
        public const string LootMasterDead = "LootMasterDead";
        public const string LootUserDead = "LootUserDead";
        public const string OpenTargetDungeonUI = "OpenTargetDungeonUI";
        public const string PowerSystem = "ui";
        /// <summary>
        /// Holds the group name used by the relive countdown and corps-battle death subscriptions
        /// rather than an event name.
        /// </summary>
        public const string ShowActivityMessagePanel = "ShowActivityMessagePanel";
        public const string ShowCorpsRespawnWithDiamondUI = "ge_corps_battle_role_dead";
        public const string ShowHitNumber = "ShowHitNumber";
        public const string ShowKillAndDeadInfo = "ShowKillAndDeadInfo";
        public const string ShowRespTimeUI = "ge_cd_relive";
        public const string ShowRespawnWithCoinUI = "ShowRespawnWithCoinUI";
        public const string ShowRespawnWithDiamondUI = "ShowRespawnWithDiamondUI";
    }
}
