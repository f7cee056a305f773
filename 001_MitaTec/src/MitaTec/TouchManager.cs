namespace MitaTec
{
    /// <summary>
    /// 触摸输入：手指事件交给 OnFingerEvent 上的处理函数；GestureEnable 关掉时手势不再交给逻辑层（手指事件照常）。
    /// </summary>
    public static class TouchManager
    {
        public static MyAction<FingerEvent> OnFingerEvent;

        public static bool GestureEnable = true;
    }
}
