using UnityEngine;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Collections.Generic;
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// 与资源处理相关的工具类，处理common4.0中提供access接口调用
    /// </summary>
    public class ResLoadHelper
    {
        static string s_StreamingAssetsPath = string.Empty;
        static string s_ResServerURLAbs = string.Empty;
        static string s_BuildInURLAbs = string.Empty;
        static string s_CachedURLAbs = string.Empty;
        static string s_CachedAsyncURLAbs = string.Empty;
        /// <summary>
        /// 获取资源的全路径URL
        /// </summary>
        /// <param name="pathType">url类型</param>
        /// <param name="resName">资源名字</param>
        /// <returns></returns>
        public static string GetFilePath(ResPathType pathType, string resName)
        {
            switch (pathType)
            {
                case ResPathType.Buildin:
                    return GetBuildInURLAbs() + resName;
                case ResPathType.Cache:
                    return GetCachedURLAbs() + resName;
                case ResPathType.Remote:
                    return GetRemoteUrlForResAbs() + resName;
                case ResPathType.CacheAsync:
                    return GetCachedAsyncURLAbs() + resName;
                default:
                    return string.Empty;
            }
        }

        static string GetRemoteUrlForResAbs()
        {
            if (!string.IsNullOrEmpty(s_ResServerURLAbs))
                return s_ResServerURLAbs;

            s_ResServerURLAbs = string.Format("{0}/{1}/{2}_res/", ResUpdateControler.s_ClientVersionInfo.ResServerURL, ResUpdateControler.s_ClientVersionInfo.GroupName, ResUpdateControler.s_ClientVersionInfo.Platform);
            return s_ResServerURLAbs;
        }
        /// <summary>
        /// 获取包内资源位置，使用www进行资源访问时，必须用该方法获取内置路径前缀
        /// </summary>
        /// <returns></returns>
        public static string GetStreamingAssetPath()
        {
            if (!string.IsNullOrEmpty(s_StreamingAssetsPath))
                return s_StreamingAssetsPath;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
#if (UNITY_IPHONE || UNITY_IPAD) && !UNITY_EDITOR
            sb.Append("file://");
            sb.Append(Application.dataPath);
            sb.Append("/Raw/");
#elif UNITY_ANDROID && !UNITY_EDITOR
			sb.Append("jar:file://");
			sb.Append(Application.dataPath);
			sb.Append("!/assets/");
#elif UNITY_EDITOR
            sb.Append("file://");
            sb.Append(Application.dataPath);
            sb.Append("/StreamingAssets/");
#elif UNITY_STANDALONE_WIN
			sb.Append("file://");
			sb.Append(Application.dataPath);
			sb.Append("/StreamingAssets/");
#else
			sb.Append("file://");
			sb.Append(Application.dataPath);
			sb.Append("/StreamingAssets/");
#endif
            s_StreamingAssetsPath = sb.ToString();
            return s_StreamingAssetsPath;
        }
        /// <summary>
        /// 获取内置资源路径，使用www进行资源访问时，必须用该方法获取内置路径前缀
        /// </summary>
        /// <returns></returns>
        public static string GetBuildInURLAbs()
        {
            if (!string.IsNullOrEmpty(s_BuildInURLAbs))
                return s_BuildInURLAbs;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(GetStreamingAssetPath());
            sb.Append("ResFile/");
            s_BuildInURLAbs = sb.ToString();
            return s_BuildInURLAbs;
        }

        /// <summary>
        /// 获取缓存资源路径，使用www进行资源访问时，必须用该方法获取内置路径前缀
        /// </summary>
        /// <returns></returns>
        public static string GetCachedURLAbs()
        {
            if (!string.IsNullOrEmpty(s_CachedURLAbs))
                return s_CachedURLAbs;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(Application.persistentDataPath);
            sb.Append("/");
            sb.Append("ResFile/");
            s_CachedURLAbs = sb.ToString();
            return s_CachedURLAbs;
        }

        /// <summary>
        /// 获取缓存资源路径，使用www进行资源访问时，必须用该方法获取内置路径前缀
        /// </summary>
        /// <returns></returns>
        public static string GetCachedAsyncURLAbs()
        {
            if (!string.IsNullOrEmpty(s_CachedAsyncURLAbs))
                return s_CachedAsyncURLAbs;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("file:///");
            sb.Append(Application.persistentDataPath);
            sb.Append("/");
            sb.Append("ResFile/");
            s_CachedAsyncURLAbs = sb.ToString();
            return s_CachedAsyncURLAbs;
        }

        /// <summary>
        /// 资源是否被缓存
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static bool IsResConfigCached(ResFileType fileType)
        {
            switch (fileType)
            {
                case ResFileType.ResVersion:
                    return ResUpdateControler.s_ClientVersionInfo.IsResVersionConfigCached;
                case ResFileType.ResInner:
                    return ResUpdateControler.s_ClientVersionInfo.IsResInnerConfigCached;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 资源是否被缓存
        /// </summary>
        /// <param name="resShortName"></param>
        /// <returns></returns>
        public static bool IsResAssetCached(string resShortName)
        {
            ClientResVersionData data = ClientResVersionProvider.Instance.GetDataByAssetShortName(resShortName);
            if (data == null)
                return false;

            string url = GetCachedURLAbs() + data.m_AssetBundleName;
            if (!File.Exists(url))
                return false;

            return true;
        }

        /// <summary>
        /// 资源是否需要更新
        /// </summary>
        /// <param name="abName"></param>
        /// <param name="md5"></param>
        /// <returns></returns>
        public static bool IsResNeedUpdate(string abName, string md5)
        {
            ClientResVersionData data = ClientResVersionProvider.Instance.GetDataByAssetBundleName(abName);
            if (data == null)
                return true;
            if (string.Compare(md5, data.m_MD5, true) != 0)
                return true;

            string url = GetCachedURLAbs() + abName;
            if (!File.Exists(url))
                return true;

            return false;
        }

        /// <summary>
        /// bundle的资源在手机中是否已被缓存
        /// </summary>
        /// <param name="abName"></param>
        /// <returns></returns>
        public static bool IsResAssetbundleCached(string abName)
        {
            ClientResVersionData data = ClientResVersionProvider.Instance.GetDataByAssetBundleName(abName);
            if (data == null)
                return false;

            string url = GetCachedURLAbs() + data.m_AssetBundleName;
            if (!File.Exists(url))
                return false;

            return true;
        }

        /// <summary>
        /// 根据assetName读取ResVersionData
        /// </summary>
        /// <param name="resName"></param>
        /// <returns></returns>
        public static ClientResVersionData GetResVersionDataByAssetName(string resName)
        {
            ClientResVersionData retData = ClientResVersionProvider.Instance.GetDataByAssetShortName(resName);
            if (retData == null)
            {
                Log("GetResVersionDataByAssetId GetResVersionData failed resName:" + resName);
                return null;
            }
            return retData;
        }

        /// <summary>
        /// 计算整个AB的体积
        /// </summary>
        /// <param name="toUpgradeRes"></param>
        /// <returns></returns>
        public static long CaculateABSize(List<string> toUpgradeRes)
        {
            long ablSize = 0;
            for (int i = 0; i < toUpgradeRes.Count; i++)
            {
                ResVersionData data = ResVersionProvider.Instance.GetDataByAssetBundleName(toUpgradeRes[i]);
                if (data != null)
                {
                    ablSize += data.m_Size;
                }
            }

            return ablSize;
        }

        /// <summary>
        /// 资源版本文件名（包内与资源服务器上相同）
        /// </summary>
        public static string s_VersionFileName = ResUpdateConfig.s_ResVersionFile;

        public static WWW GetWWW(string url)
        {
            return new WWW(url);
        }

        /// <summary>
        /// WWW 能读的地址：包内与缓存为 file:// 形式，远程为资源服务器地址
        /// </summary>
        public static string GetWWWUrl(ResPathType pathType, string resName)
        {
            switch (pathType)
            {
                case ResPathType.Buildin:
                case ResPathType.Inner:
                    return GetBuildInURLAbs() + resName;
                case ResPathType.Cache:
                case ResPathType.CacheAsync:
                    return GetCachedAsyncURLAbs() + resName;
                case ResPathType.Remote:
                    return GetRemoteUrlForResAbs() + resName;
                default:
                    return string.Empty;
            }
        }

        public static string GetDownloadUrl(string abName)
        {
            return GetFilePath(ResPathType.Remote, abName);
        }

        /// <summary>
        /// 缓存目录里的文件名
        /// </summary>
        public static string GetFileName(string abName)
        {
            return ConvertPathSlash(abName);
        }

        public static void Log(string msg)
        {
            LogicForGfxThread.LogicLog("{0}", msg);
        }

        public static void ErrLog(string msg)
        {
            LogicForGfxThread.LogicErrorLog("{0}", msg);
        }

        /// <summary>
        /// 在WWW下载URL后面生成一个时间戳，防止Unity缓存
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetDynamicUrl(string url)
        {
            url = url + "?time=" + System.DateTime.Now.ToString("yyyyMMddhhmmss");
            return url;
        }

        public static string FormatSheetZipFile(string version)
        {
            return string.Format("sheet{0}.ab", version);
        }

        public static string Combine(string path1, string path2)
        {
            string ret = string.Empty;
            path1 = ConvertPathSlash(path1);
            path2 = ConvertPathSlash(path2);

            if (path1.EndsWith("/") && path2.StartsWith("/"))
            {
                ret = path1 + path2.Substring(1);
            }
            else if (!path1.EndsWith("/") && !path2.StartsWith("/"))
            {
                ret = path1 + "/" + path2;
            }
            else
            {
                ret = path1 + path2;
            }

            return ret;
        }

        public static string ConvertPathSlash(string filePath)
        {
            return filePath.Replace("\\", "/");
        }
    }

    internal partial class ResPackageLoader
    {
        public static ResAsyncInfo RequestResPackage()
        {
            ResAsyncInfo info = new ResAsyncInfo();
            info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(RequestResPackageAsync(info));

            return info;
        }
    }
}
