/*
 * Decides which resource table entries need fetching or extracting, and loads AssetBundles from
 * the cache folder. Both search methods run one filter over a ResVersionProvider source. Sheet
 * packages are judged by MD5 against ClientResVersionProvider; bundles are judged by
 * ResLoadHelper.IsResNeedUpdate. The loaders map a resource or scene name to its bundle through
 * ResLoadHelper's client record, then open the cached file synchronously. The async variant only
 * defers that same synchronous load by one frame through CoroutineProxy.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 资源更新用的工具：找出要更新/要解出的资源，读缓存里的 AssetBundle
    /// </summary>
    public static class ResUpdateTool
    {
        /// <summary>
        /// 保留两位小数，如 1536.5 → "1536.50"
        /// </summary>
        public static string FormatNumber(float num)
        {
            // InvariantCulture keeps a dot as the decimal separator whatever the device locale.
            return num.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 资源服务器版本里要下载的项：AssetBundle 与客户端记录的 MD5 不同或缓存里没有文件；
        /// 表格包(解压后不留文件)只比 MD5。
        /// </summary>
        public static void SearchUpgradeRes(List<string> toUpgradeRes)
        {
            // GetDatas builds a new list on each call, so the provider's dictionary is not
            // enumerated directly here.
            foreach (ResVersionData data in ResVersionProvider.Instance.GetDatas(ResVersionMgr.VERSION_TYPE_SERVER))
            {
                if (IsNeedUpdate(data))
                {
                    toUpgradeRes.Add(data.m_AssetBundleName);
                }
            }
            // The caller's list is appended to, not cleared, and then the whole list is sorted by
            // name, so its order does not depend on dictionary order.
            toUpgradeRes.Sort();
        }

        /// <summary>
        /// 包内版本里还没解到缓存的项（首次启动）
        /// </summary>
        public static void SearchInnerRes(List<string> toUpgradeRes)
        {
            foreach (ResVersionData data in ResVersionProvider.Instance.GetDatas(ResVersionMgr.VERSION_TYPE_INNER))
            {
                if (IsNeedUpdate(data))
                {
                    toUpgradeRes.Add(data.m_AssetBundleName);
                }
            }
            toUpgradeRes.Sort();
        }

        private static bool IsNeedUpdate(ResVersionData data)
        {
            // Sheet packages leave no file in the cache after extraction, so only the client
            // record's MD5 can tell whether they changed.
            if (data.m_IsSheet)
            {
                ClientResVersionData cached = ClientResVersionProvider.Instance.GetDataByAssetBundleName(data.m_AssetBundleName);
                // No client record means update; the MD5 comparison ignores case, so "AB12" and
                // "ab12" match.
                return null == cached || string.Compare(cached.m_MD5, data.m_MD5, true) != 0;
            }
            return ResLoadHelper.IsResNeedUpdate(data.m_AssetBundleName, data.m_MD5);
        }

        /// <summary>
        /// 按资源短名从缓存的 AssetBundle 里取资源，没有时为 null
        /// </summary>
        public static Object LoadCachedAsset(string resName)
        {
            ClientResVersionData data = ResLoadHelper.GetResVersionDataByAssetName(resName);
            if (null == data)
            {
                return null;
            }
            AssetBundle ab = LoadAssetBundle(ResLoadHelper.GetFilePath(ResPathType.Cache, data.m_AssetBundleName));
            if (null == ab)
            {
                return null;
            }
            Object asset = ab.Load(resName);
            // When the bundle has no asset under that name, its main asset is returned instead.
            return null != asset ? asset : ab.mainAsset;
        }

        /// <summary>
        /// 缓存里的场景包载入后按场景名加载
        /// </summary>
        public static void LoadCacheScene(string levelName)
        {
            ClientResVersionData data = ResLoadHelper.GetResVersionDataByAssetName(levelName);
            if (null != data)
            {
                AssetBundle ab = LoadAssetBundle(ResLoadHelper.GetFilePath(ResPathType.Cache, data.m_AssetBundleName));
                // A bundle name already recorded for the current scene is not added twice; the
                // recorded bundle stays.
                if (null != ab && !ResUpdateControler.s_CurSceneAssetbundle.ContainsKey(data.m_AssetBundleName))
                {
                    ResUpdateControler.s_CurSceneAssetbundle.Add(data.m_AssetBundleName, ab);
                }
            }
            // The level loads even without a cached record, so scenes built into the package still
            // open.
            Application.LoadLevel(levelName);
        }

        public static AssetBundle LoadAssetBundle(string path)
        {
            // A missing file returns null with an error log instead of reaching CreateFromFile.
            if (!File.Exists(path))
            {
                ResLoadHelper.ErrLog("LoadAssetBundle not found:" + path);
                return null;
            }
            return AssetBundle.CreateFromFile(path);
        }

        /// <summary>
        /// 读缓存里的 AssetBundle，读完调 callback（在下一帧）
        /// </summary>
        public static void LoadAssetBundleAsync(string abName, OnLoadAssetbundleAsync callback)
        {
            CoroutineProxy.Instance.StartCoroutine(LoadAssetBundleAsyncImpl(abName, callback));
        }

        private static System.Collections.IEnumerator LoadAssetBundleAsyncImpl(string abName, OnLoadAssetbundleAsync callback)
        {
            // Waits one frame, so the callback never runs inside the LoadAssetBundleAsync call
            // itself.
            yield return null;
            AssetBundle ab = LoadAssetBundle(ResLoadHelper.GetFilePath(ResPathType.Cache, abName));
            if (null != callback)
            {
                // The callback gets an error string only on failure (null on success), plus the
                // bundle name and the bundle, which is null on failure.
                callback(null == ab ? "LoadAssetBundleAsync failed:" + abName : null, abName, ab);
            }
        }
    }
}
