namespace MitaTec
{
    /// <summary>
    /// 按场景资源缓存的场景数据（SceneConfigProvider.GetMapDataBySceneResId），即 Data_Scene。
    /// </summary>
    public sealed class MapDataProvider : Data_Scene
    {
    }
}
