/*
 * Three coroutines share state through ResUpdateControler's static fields and report back through
 * a ResAsyncInfo. DetectVersion runs first. It chooses s_ClientVersionInfo from the buildin and
 * cached version files and extracts packaged resources when the client record says they were never
 * cached. It then runs DetectVersionInGame, which fetches the server version and sets
 * s_IsNeedUpdate through CompareVersion. StartUpdate depends on s_IsNeedUpdate and
 * s_ServerVersionInfo, so it only downloads after detection has filled them. It loads the server
 * resource table into ResVersionProvider, waits on ResDownLoader and finishes through
 * OnUpdateCompleted.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 资源更新的协程（ResUpdateControler.DetectVersion / StartUpdate / DetectVersionInGame 启动）。
    /// DetectVersion：读客户端版本（缓存的 ClientVersion.txt，没有时用包内的），首次启动时解出包内资源，
    ///   再取资源服务器的 ServerVersion.txt：程序版本不同要换包（不更新），资源版本更新时 s_IsNeedUpdate。
    /// StartUpdate：取资源服务器的资源版本文件，下载 MD5 变了的资源与表格包，表格包解压到数据目录，
    ///   完成后客户端版本改为服务器版本并保存。
    /// 出错时 info.IsError，原因在 ResUpdateControler.s_UpdateError；info.IsDone 总会置上。
    /// </summary>
    internal static class ResUpdateControlerHandler
    {
        internal static IEnumerator DetectVersion(ResAsyncInfo info)
        {
            // 包内的客户端版本
            WWW www = ResLoadHelper.GetWWW(ResLoadHelper.GetWWWUrl(ResPathType.Inner, ResUpdateConfig.s_ClientVersionFile));
            yield return www;
            byte[] bytes;
            Exception exception;
            // CheckError returns true only when the bytes are usable; when the buildin read fails,
            // s_BuildinClientVersionInfo is not reassigned, and the cached copy can still carry
            // the run.
            if (ResSyncLoader.CheckError(www, out bytes, out exception))
            {
                ResUpdateControler.s_BuildinClientVersionInfo = VersionInfo.Parse(ResSyncLoader.GetString(bytes));
            }
            www.Dispose();
            // 缓存的客户端版本
            string cachePath = ResLoadHelper.GetFilePath(ResPathType.Cache, ResUpdateConfig.s_ClientVersionFile);
            // Set to null when no cached file exists, so a value from an earlier call in the same
            // process is not reused.
            ResUpdateControler.s_PerszistClientVersionInfo = File.Exists(cachePath) ? VersionInfo.Parse(File.ReadAllText(cachePath)) : null;

            VersionInfo buildin = ResUpdateControler.s_BuildinClientVersionInfo;
            VersionInfo persist = ResUpdateControler.s_PerszistClientVersionInfo;
            if (null == buildin && null == persist)
            {
                Fail(info, ResUpdateError.ClientVersion_Load_Error, "no client version: " + cachePath);
                yield break;
            }
            if (null != persist && (null == buildin || persist.Version.IsSameApp(buildin.Version)))
            {
                ResUpdateControler.s_ClientVersionInfo = persist;
            }
            else
            {
                // 换了包：缓存的资源记录作废
                ResUpdateControler.s_ClientVersionInfo = buildin;
                // True only when a cached record existed but belonged to a different program
                // version, so later code can tell that the cached resource records no longer match
                // the package.
                ResUpdateControler.s_IsNeedSyncPackage = null != persist;
            }
            // Creates the cache folder before the client resource record is loaded, so reads and
            // writes under it have a place to go.
            Directory.CreateDirectory(ResLoadHelper.GetCachedURLAbs());
            ResVersionLoader.LoadClientResVersion();
            ResUpdateControler.UpdateVersionInfo();

            // 首次启动：解出包内资源
            if (!ResUpdateControler.s_ClientVersionInfo.IsResInnerConfigCached)
            {
                ResAsyncInfo innerVersion = ResVersionInnerLoader.LoadInnerResVersion();
                yield return innerVersion.CurCoroutine;
                // A missing inner version table is not an error for detection; it only skips
                // extraction and goes on to the server check.
                if (!innerVersion.IsError)
                {
                    ResAsyncInfo innerLoad = ResVersionInnerLoader.StartLoad();
                    yield return innerLoad.CurCoroutine;
                    // Called whether or not extraction failed; only a successful extraction
                    // reaches OnFinishExtractInnerRes.
                    ResVersionInnerLoader.OnFinishExtractResInner();
                    if (!innerLoad.IsError)
                    {
                        ResUpdateControler.OnFinishExtractInnerRes();
                    }
                }
                else
                {
                    ResLoadHelper.Log("no inner resource version, nothing to extract");
                }
            }

            // 资源服务器的版本，与游戏中的再取一次相同
            yield return DetectVersionInGame(info);
        }

        internal static IEnumerator StartUpdate(ResAsyncInfo info)
        {
            // When there is nothing to download, or detection never produced a server version, the
            // update completes at once with false and no error.
            if (!ResUpdateControler.s_IsNeedUpdate || null == ResUpdateControler.s_ServerVersionInfo)
            {
                ResUpdateControler.OnUpdateCompleted(false);
                info.IsDone = true;
                info.Progress = 1f;
                yield break;
            }
            WWW www = ResLoadHelper.GetWWW(ResLoadHelper.GetWWWUrl(ResPathType.Remote, ResLoadHelper.s_VersionFileName));
            yield return www;
            byte[] bytes;
            Exception exception;
            if (!ResSyncLoader.CheckError(www, out bytes, out exception))
            {
                www.Dispose();
                Fail(info, ResUpdateError.ResVersion_Load_Error, null == exception ? string.Empty : exception.Message);
                yield break;
            }
            www.Dispose();
            // The three reads share one stream in order (AssetBundle section, patch section, then
            // sheet section), each resuming where the previous one stopped. Their return values
            // are not checked.
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                ResVersionProvider.Instance.ReadVersionFile(stream, ResVersionMgr.VERSION_TYPE_SERVER);
                ResVersionProvider.Instance.AddPatchVersionData(stream, ResVersionMgr.VERSION_TYPE_SERVER);
                ResVersionProvider.Instance.AddSheetVersionData(stream, ResVersionMgr.VERSION_TYPE_SERVER);
            }
            // Stored on the client record, so VersionInfo.Save writes this flag out with the rest
            // of the client version.
            ResUpdateControler.s_ClientVersionInfo.IsResVersionConfigCached = true;

            ResAsyncInfo download = ResDownLoader.StartDownload();
            yield return download.CurCoroutine;
            // Either a failed download or any error code left in s_UpdateError during it counts as
            // failure.
            if (download.IsError || ResUpdateControler.s_UpdateError != ResUpdateError.None)
            {
                // 已下好的资源记下来，下次不再下载
                ResVersionLoader.SaveClientResVersion();
                // The failure path skips OnUpdateCompleted; Tip carries the enum name, e.g.
                // "ResDownloader_MD5_Error".
                info.IsError = true;
                info.Tip = ResUpdateControler.s_UpdateError.ToString();
            }
            else
            {
                ResUpdateControler.OnUpdateCompleted(true);
            }
            info.IsDone = true;
            info.Progress = 1f;
        }

        /// <summary>
        /// 游戏中再取一次服务器版本，有新资源时 s_IsNeedUpdate
        /// </summary>
        internal static IEnumerator DetectVersionInGame(ResAsyncInfo info)
        {
            WWW www = ResLoadHelper.GetWWW(ResLoadHelper.GetWWWUrl(ResPathType.Remote, ResUpdateConfig.s_ServerVersionFile));
            yield return www;
            byte[] bytes;
            Exception exception;
            if (!ResSyncLoader.CheckError(www, out bytes, out exception))
            {
                www.Dispose();
                Fail(info, ResUpdateError.ServerVersion_Load_Error, null == exception ? string.Empty : exception.Message);
                yield break;
            }
            www.Dispose();
            // Overwritten on every call, so an in-game check replaces the server record from
            // startup detection.
            ResUpdateControler.s_ServerVersionInfo = VersionInfo.Parse(ResSyncLoader.GetString(bytes));
            CompareVersion(info);
            info.IsDone = true;
            info.Progress = 1f;
        }

        private static void CompareVersion(ResAsyncInfo info)
        {
            VersionNum client = ResUpdateControler.s_ClientVersionInfo.Version;
            VersionNum server = ResUpdateControler.s_ServerVersionInfo.Version;
            if (!server.IsSameApp(client))
            {
                // 要换包：由界面问玩家后调 OnForceDownload
                ResUpdateControler.s_IsNeedUpdate = false;
                info.Target = ResUpdateControler.s_ServerVersionInfo.ForceDownloadURL;
                info.Tip = "ForceDownload";
                ResLoadHelper.Log("ForceDownload client:" + client.GetVersionStr() + " server:" + server.GetVersionStr());
                return;
            }
            ResUpdateControler.s_IsNeedUpdate = server.IsResNewerThan(client);
        }

        /// <summary>
        /// Marks info done and errored but leaves Progress untouched, unlike the success paths,
        /// which set it to 1.
        /// </summary>
        private static void Fail(ResAsyncInfo info, ResUpdateError error, string tip)
        {
            ResUpdateControler.s_UpdateError = error;
            ResLoadHelper.ErrLog(error + " " + tip);
            info.IsError = true;
            info.Tip = tip;
            info.IsDone = true;
        }
    }
}
