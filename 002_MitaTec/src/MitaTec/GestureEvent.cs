/*
 * OnSingleTap is 0 and OnSkillStart is 1.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层识别的手势；GestureArgs.name是其中一个的名字
    /// </summary>
    public enum GestureEvent
    {
        OnSingleTap = 0,
        OnSkillStart,
    }
}
