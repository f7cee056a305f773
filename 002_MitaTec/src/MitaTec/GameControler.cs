namespace MitaTec
{
    /// <summary>
    /// 逻辑层的控制入口：新手引导冻结画面时暂停逻辑前台（世界的推进），解冻时恢复；GameLogic每帧据此决定是否推进逻辑。
    /// </summary>
    public static class GameControler
    {
        private static bool s_IsLogicForegroundPaused = false;

        public static bool IsLogicForegroundPaused
        {
            get { return s_IsLogicForegroundPaused; }
        }

        public static void PauseLogicForeground(bool pause)
        {
            s_IsLogicForegroundPaused = pause;
        }
    }
}
