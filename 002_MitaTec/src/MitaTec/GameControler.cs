namespace MitaTec
{
    /// <summary>
    /// 逻辑层的控制入口：新手引导冻结画面时暂停逻辑前台（世界的推进），解冻时恢复；GameLogic每帧据此决定是否推进逻辑。
    /// </summary>
    public static partial class GameControler
    {
        private static bool s_IsLogicForegroundPaused = false;
        private static GameControler.VersionOptions s_VersionOptions = new GameControler.VersionOptions();

        public static bool IsLogicForegroundPaused
        {
            get { return s_IsLogicForegroundPaused; }
        }

        public static void PauseLogicForeground(bool pause)
        {
            s_IsLogicForegroundPaused = pause;
        }

        /// <summary>
        /// 版本校验回复里的选项（flag 0/1），由回复处理设置。
        /// </summary>
        public static GameControler.VersionOptions oed7nrMoAW()
        {
            return s_VersionOptions;
        }

        public sealed class VersionOptions
        {
            public void i5YIPlDNFap(bool flag)
            {
                m_Flag = flag;
            }
            private bool m_Flag = false;
        }
    }
}
