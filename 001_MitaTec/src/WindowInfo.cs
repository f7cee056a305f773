public class WindowInfo
{
    /// <summary>
    /// 窗体名
    /// </summary>
	public string windowName = string.Empty;

    /// <summary>
    /// 窗体路径
    /// </summary>
	public string windowPath = string.Empty;

    /// <summary>
    /// 目前在resource下的几号场景上创建UI
    /// </summary>
	public int sceneId = 0;

    /// <summary>
    /// 窗体加载类型
    /// </summary>
    public UILoadType windowType = UILoadType.DontLoad;

    /// <summary>
    /// Position starts at the origin and centring starts off, next to load type DontLoad.
    /// </summary>
    public UnityEngine.Vector3 windowPos = new UnityEngine.Vector3();
    public bool isCenter = false;

    public WindowInfo()
	{
	}
}
