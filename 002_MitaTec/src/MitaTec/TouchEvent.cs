namespace MitaTec
{
    /// <summary>
    /// 逻辑层监听的触摸事件
    /// </summary>
    public enum TouchEvent
    {
        Cesture = 0,
    }
}
