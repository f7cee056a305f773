/*
 * Holds static control state for the logic side. A pause flag is written by PauseLogicForeground
 * and read through IsLogicForegroundPaused. A scene-enter reply is forwarded to
 * WorldSystem.ChangeScene, and one VersionOptions instance is created with the type.
 */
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
            // A plain static write with no locking where the last call wins, so pausing twice and
            // resuming once leaves the logic running.
            s_IsLogicForegroundPaused = pause;
        }

        /// <summary>
        /// 大厅回复要进入地图：世界切到那个场景。
        /// </summary>
        public static void EnterToPlayMapRequest(int sceneId)
        {
            WorldSystem.Instance.ChangeScene(sceneId);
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
            // 树里没有读这个选项的地方，所以不记
            public void i5YIPlDNFap(bool flag)
            {
            }
        }
    }
}
