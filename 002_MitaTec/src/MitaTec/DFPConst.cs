/*
 * Sample names for DFProfiler ticks around scene loading; each value equals its constant's name.
 */
namespace MitaTec
{
    /// <summary>
    /// DFProfiler的采样名
    /// </summary>
    public static class DFPConst
    {
        public const string Tick_SceneLoad = "Tick_SceneLoad";
        public const string Tick_AfterSceneLoad = "Tick_AfterSceneLoad";
    }
}
