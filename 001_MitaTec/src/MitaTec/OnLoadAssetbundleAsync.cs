using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 异步加载 AssetBundle 结束：error 为空表示成功
    /// </summary>
    public delegate void OnLoadAssetbundleAsync(string error, string abName, AssetBundle ab);
}
