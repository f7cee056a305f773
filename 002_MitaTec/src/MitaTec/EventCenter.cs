/*
 * Single eager instance that forwards a bare event name, with no arguments, to the Gfx side under
 * group "ui".
 */
namespace MitaTec
{
    /// <summary>
    /// 按名字向界面发事件。
    /// </summary>
    public class EventCenter
    {
        public static EventCenter Instance
        {
            get { return s_Instance; }
        }

        public void FireEvent(string eventName)
        {
            GfxForLogicThread.PublishGfxEvent(eventName, "ui");
        }

        private static EventCenter s_Instance = new EventCenter();
    }
}
