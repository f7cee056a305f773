/*
 * Holds the shared static state for resource updating: the version configs, the update flags and
 * counters, and dictionaries of loaded AssetBundles. InitContext plugs loader methods into
 * ResUpdateHandler, and InitUpdate resets the per-run flags before an update starts. StartUpdate,
 * DetectVersion and DetectVersionInGame each start a coroutine through CoroutineProxy and return
 * at once with a ResAsyncInfo that holds it. UI callbacks such as OnUpdateRes, OnTipUpdate and
 * OnForceDownload only set flags or open a URL. OnUpdateCompleted writes the server version into
 * the client config, and ExitUpdate marks the run finished.
 */
using UnityEngine;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Threading;
using WaitCallback = System.Threading.WaitCallback;

namespace MitaTec
{
    public class ResUpdateControler
    {
        public const int c_DownLoadSaveNum = 200;
        /// <summary>
        /// 10 * 1024 * 1024 is 10,485,760 bytes, which is 10 MiB.
        /// </summary>
        public const int c_DownLoadAsyncMinSize = 10 * 1024 * 1024;

        public static VersionInfo s_BuildinClientVersionInfo;       //客户端资源配置
        public static VersionInfo s_PerszistClientVersionInfo;      //客户端资源缓存配置
        /// <summary>
        /// ResLoadHelper reads this merged config for the remote URL and the cached flags, so it
        /// must be set before those calls. The remote URL prefix is built once and kept, so
        /// replacing this object later does not change that prefix.
        /// </summary>
        public static VersionInfo s_ClientVersionInfo;              //客户端资源合并配置
        public static VersionInfo s_ServerVersionInfo;              //服务器资源合并配置

        public static bool s_IsNeedUpdate;                          //是否需要更新
        public static bool s_IsNeedPauseUpdate;                     //是否需要暂停更新
        public static int s_DownLoadNum;                            //实际更新数量

        public static ResUpdateError s_UpdateError = ResUpdateError.None;//更新错误类型
        public static bool s_IsNeedSyncPackage;                     //是否需要同步Package
        public static int s_ReconnectNum;                            //重连服务器的次数
        public static string s_ChannelName = "orange";                 //渠道名

        public static bool s_IsTestClientVersion;                   //是否是测试版，方便调试代码
        public static bool s_IsShowUpdateTipInGame;                 //是否在游戏内显示提示框
        public static bool s_IsShowUpdateResTip = false;            //是否弹出下载框
        public static bool s_IsShowUpdateResTipInGame = true;       //是否在游戏内弹出下载框
        public static bool s_IsFinishedUpdate;                      //更新是否完毕，喝醉了退出，最新版本还在下载，会导致下一次启动已经是新资源，资源更新框就不会弹出

        //场景资源，lru
        public static Dictionary<string, AssetBundle> s_CurSceneAssetbundle = new Dictionary<string, AssetBundle>();

        //sheet资源，注意，该list会缓存所有sheet.zip的文件名, 所以和AB缓存不同，不够后，无需释放，而是用时加载
        public static List<string> s_SheetZipList = new List<string>();

        //共享资源
        public static Dictionary<string, AssetBundle> s_SharedAssetbundle = new Dictionary<string, AssetBundle>();

        //临时资源，用于从asyncRequest通过assetBundle.Load获取资源后，处理依赖关系
        public static Dictionary<string, AssetBundle> s_TmpAssetbundle = new Dictionary<string, AssetBundle>();

        /// <summary>
        /// Must run before anything calls the ResUpdateHandler delegates. It always returns true.
        /// </summary>
        public static bool InitContext()
        {
            ResUpdateHandler.HandleIsResPackaged = ResLoadHelper.IsResAssetCached;
            ResUpdateHandler.HandleLoadLevelAsync = ResLevelLoader.LoadLevelAsync;
            ResUpdateHandler.HandleLoadResource = ResUpdateTool.LoadCachedAsset;
            ResUpdateHandler.HandlePreloadResByLevel = ResLevelLoader.PreloadResAssetByLevel;
            ResUpdateHandler.HandlePreloadResByLevel = ResLevelLoader.PreloadResAssetByLevel;
            ResUpdateHandler.HandleClean = Clean;

            // Only ExitUpdate sets this back to true.
            s_IsFinishedUpdate = false;

            return true;
        }

        /// <summary>
        /// 更新资源
        /// </summary>
        /// <returns></returns>
        public static void InitUpdate()
        {
            s_IsNeedUpdate = false;
            s_IsNeedPauseUpdate = false;
            s_DownLoadNum = 0;
            s_UpdateError = ResUpdateError.None;
            s_IsTestClientVersion = false;
            s_IsShowUpdateTipInGame = false;
            // The sheet zip name list is rebuilt on each update run, so names from the previous
            // run are dropped here.
            s_SheetZipList.Clear();
        }

        /// <summary>
        /// Returns before any work is done; the caller keeps the ResAsyncInfo and waits on it while
        /// the coroutine runs.
        /// </summary>
        public static ResAsyncInfo StartUpdate()
        {
            ResAsyncInfo info = new ResAsyncInfo();
            info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(ResUpdateControlerHandler.StartUpdate(info));

            return info;
        }

        public static void ExitUpdate()
        {
            s_IsNeedUpdate = false;
            s_DownLoadNum = 0;
            s_UpdateError = ResUpdateError.None;
            s_IsFinishedUpdate = true;
        }

        /// <summary>
        /// Force-unloads both the shared and the scene bundles. s_TmpAssetbundle is not touched
        /// here.
        /// </summary>
        public static void Clean()
        {
            CleanShare(true);
            CleanScene(true);
        }

        public static void CleanShare(bool isForce)
        {
            if (s_SharedAssetbundle != null && s_SharedAssetbundle.Count > 0)
            {
                foreach (AssetBundle assetbundle in s_SharedAssetbundle.Values)
                {
                    // With isForce true, Unity also destroys objects already loaded from the
                    // bundle; with false, those objects stay alive.
                    assetbundle.Unload(isForce);
                }
                s_SharedAssetbundle.Clear();
            }

            // Runs even when the dictionary was empty, so Clean triggers this scan twice.
            Resources.UnloadUnusedAssets();
        }

        public static void CleanScene(bool isForce)
        {
            if (s_CurSceneAssetbundle != null && s_CurSceneAssetbundle.Count > 0)
            {
                foreach (AssetBundle assetbundle in s_CurSceneAssetbundle.Values)
                {
                    assetbundle.Unload(isForce);
                }
                s_CurSceneAssetbundle.Clear();
            }

            Resources.UnloadUnusedAssets();
        }
		
        internal static ResAsyncInfo DetectVersion ()
        {
            ResAsyncInfo info = new ResAsyncInfo();
            info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(ResUpdateControlerHandler.DetectVersion(info));

            return info;
        }

        internal static ResAsyncInfo DetectVersionInGame()
        {
            ResAsyncInfo info = new ResAsyncInfo();
            info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(ResUpdateControlerHandler.DetectVersionInGame(info));

            return info;
        }

        internal static void UpdateVersionInfo()
        {
            VersionNum version = s_ClientVersionInfo.Version;
            // ResRevise is divided by 1000 as a double; for example, channel 1, master 2, base 3
            // and revise 1500 give "Version:1.2.3 (1.5)".
            string strVer = string.Format("Version:{0}.{1}.{2} ({3})", version.AppChannel, version.AppMaster, version.ResBase, (double)version.ResRevise / 1000);

            LogicForGfxThread.UpdateVersinoInfo(strVer);
            ResLoadHelper.Log("OnUpdateVersionInfo:" + strVer);

            ResUpdateCallback.OnUpdateVersionNum(strVer);
        }

        internal static void OnUpdateCompleted(bool isdownload)
        {
            // Skipped when nothing was downloaded or the server config is missing; the reset steps
            // below still run in that case.
            if (isdownload && s_ServerVersionInfo != null)
            {
                string appVer = s_ServerVersionInfo.Version.GetVersionStr();
                
                // The server version is rebuilt from its string form, so the client config gets
                // its own VersionNum object.
                s_ClientVersionInfo.Version = new VersionNum(appVer);
                s_ClientVersionInfo.Save();
                
                s_ClientVersionInfo.Save();
                // The per-bundle version list is saved only if at least one download was counted,
                // and the counter is reset afterwards.
                if (s_DownLoadNum > 0)
                {
                    ResVersionLoader.SaveClientResVersion();
                    s_DownLoadNum = 0;
                }

                UpdateVersionInfo();
            }
            s_ReconnectNum = 0;
            s_IsNeedSyncPackage = false;
        }

        /// <summary>
        /// The int argument is ignored; this overload always takes the forced path.
        /// </summary>
        internal static void OnForceDownload(int selected)
        {
            OnForceDownload(true);
        }

        internal static void OnForceDownload(bool selected)
        {
            string url = string.Empty;
            // The channel config URL takes priority. Without it, the server URL is used after
            // [group] and [channel] are replaced from GameConfig. If neither is available, nothing
            // happens.
            if (!string.IsNullOrEmpty(ChannelConfig.s_ForceDownloadUrl))
            {
                url = ChannelConfig.s_ForceDownloadUrl;
            }
            else if (s_ServerVersionInfo != null)
            {
                url = s_ServerVersionInfo.ForceDownloadURL;
                url = url.Replace("[group]", GameConfig.s_GroupName);
                url = url.Replace("[channel]", GameConfig.s_ChannelName);
            }
            
            if (!string.IsNullOrEmpty(url))
            {
                ResLoadHelper.Log("OnForceDownload:" + url);
                // Opens the store or download page and then quits the app.
                Application.OpenURL(url);
                Application.Quit();
            }
        }

        internal static void OnUpdateRes(bool selected)
        {
            // Any answer from the update prompt clears the pause. The choice alone decides whether
            // the update goes ahead.
            s_IsNeedPauseUpdate = false;

            if (selected)
            {
                s_IsNeedUpdate = true;
            }
            else
            {
                s_IsNeedUpdate = false;
            }
        }

        internal static void OnTipUpdate(bool selected)
        {
            // The selected argument is ignored; the in-game tip flag is set either way.
            s_IsShowUpdateTipInGame = true;
        }

        internal static void OnFinishExtractInnerRes()
        {
            // Marks the inner-resource extraction as done and saves it, so
            // IsResConfigCached(ResFileType.ResInner) returns true from now on.
            s_ClientVersionInfo.IsResInnerConfigCached = true;
            s_ClientVersionInfo.Save();
        }
    }
}
