/*
 * Each constant's value is its own identifier, so the string and the name match.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层事件的组名
    /// </summary>
    public static class EventChannel
    {
        public const string EventChannel_GfxMessage = "EventChannel_GfxMessage";
        public const string Message = "Message";
    }
}
