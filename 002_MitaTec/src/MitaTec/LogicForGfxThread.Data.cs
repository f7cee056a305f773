/*
 * Looks up an item's configuration by id in ItemConfigProvider for the presentation side.
 */
namespace MitaTec
{
    public static partial class LogicForGfxThread
    {
        /// <summary>
        /// 物品配置（配置表在启动时已载入，只读，界面可直接读）
        /// </summary>
        public static ItemConfig GetItemDataById(int id)
        {
            return ItemConfigProvider.Instance.GetItemConfig(id);
        }
    }
}
