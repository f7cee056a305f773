/*
 * System is the only module, and GfxSystem maps its event numbers to names.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层的模块：GfxSystem.PublishGfxEvent按模块与事件号发布表现事件。
    /// </summary>
    public enum GfxModuleID
    {
        System = 0,
    }
}
