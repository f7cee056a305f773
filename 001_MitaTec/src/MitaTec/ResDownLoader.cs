/*
 * Downloads the asset bundles that need an upgrade and reports progress to the loading screen.
 * StartDownload starts a coroutine that lists those bundles and fetches each one through
 * DownLoadResByName. Each fetch runs as its own coroutine and reports through a ResAsyncInfo
 * (IsError, IsDone, Progress, Tip), which the driver polls once per frame. Fetched bytes go to
 * CommonUncompress and are counted in ResUpdateControler.s_DownLoadNum, and the client version
 * record is saved after every 200 completions. After the downloads, any sheet zips listed in
 * ResUpdateControler.s_SheetZipList during the run are extracted in sorted order and then deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{

	/// <summary>
	/// 处理下载相关
	/// </summary>
	partial class ResDownLoader
	{
		#region 异步加载函数

		//开始下载流程
		public static ResAsyncInfo StartDownload()
		{
			ResAsyncInfo info = new ResAsyncInfo();
			// The coroutine is started before the info is returned, so callers can poll the info's
			// fields or yield on CurCoroutine.
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(StartDownloadAsync(info));
			return info;
		}

		public static ResAsyncInfo DownLoadResByName(string abName)
		{
			ResAsyncInfo info = new ResAsyncInfo();
			// Callers should pass a name that ResVersionProvider knows, because DownLoadResAsync
			// reads data.m_AssetBundleName directly; StartDownloadAsync skips names with no
			// version data before calling this.
			ResVersionData data = ResVersionProvider.Instance.GetDataByAssetBundleName(abName);
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(DownLoadResAsync(data, info));
			return info;
		}

		static IEnumerator StartDownloadAsync(ResAsyncInfo info)
		{
			// Cleared first so the extraction step at the end only handles sheet zips added during
			// this run.
			ResUpdateControler.s_SheetZipList.Clear();

			List<string> toUpgradeRes = new List<string>();
			ResUpdateTool.SearchUpgradeRes(toUpgradeRes);

			if (toUpgradeRes != null && toUpgradeRes.Count > 0)
			{
				// Both the localized format and the fallback take two placeholders: kilobytes
				// downloaded and total kilobytes.
				string tipFormat = Dict.Get("StrDictionary_String_23");
				if (string.IsNullOrEmpty(tipFormat))
				{
					tipFormat = "已下载 {0}K / {1}K";
				}

				long accSize = 0;
				long totalSize = ResLoadHelper.CaculateABSize(toUpgradeRes);

				bool isAsync = false;
				// The threshold is 1024*1024*10 = 10,485,760 bytes. At or above it, bundles
				// download concurrently, up to s_AsyncCoroutineMax at once. Below it, they
				// download one at a time with progress shown within each bundle.
				if (totalSize >= 1024 * 1024 * 10)
				{
					isAsync = true;
				}

				LogicForGfxThread.UpdateLoadingTip(string.Format("正在下载资源，共{0}K", ResUpdateTool.FormatNumber(totalSize * 1.0f / 1024)));
				// Waits one frame so the total-size tip can appear before any download starts.
				yield return 1;

				if (isAsync)
				{
					List<ResAsyncInfo> asyncList = new List<ResAsyncInfo>();
					List<ResAsyncInfo> asyncDoneList = new List<ResAsyncInfo>();

					int index = 0;
					while (true)
					{
						// Refills the pool. A name with no version data only advances index and
						// takes no slot.
						while (asyncList.Count < ResUpdateConfig.s_AsyncCoroutineMax && index < toUpgradeRes.Count)
						{
							string abName = toUpgradeRes[index++];
							if (ResVersionProvider.Instance.GetDataByAssetBundleName(abName) == null)
							{
								continue;
							}
							ResAsyncInfo loadAssetInfo = DownLoadResByName(abName);
							loadAssetInfo.Target = abName;
							asyncList.Add(loadAssetInfo);
						}

						asyncDoneList.Clear();
						// An errored item is dropped from the pool, but the loop keeps going:
						// info.IsError stays set and the remaining bundles still download. In this
						// mode progress grows only in whole-bundle steps.
						foreach(var loadAssetInfo in asyncList)
						{
							if (loadAssetInfo.IsError)
							{
								ResLoadHelper.Log("更新资源错误 ab:" + loadAssetInfo.Tip);
								info.IsError = true;
								ResUpdateControler.s_UpdateError = ResUpdateError.ResDownloader_Asset_Error;

								asyncDoneList.Add(loadAssetInfo);
							}
							else if (loadAssetInfo.IsDone)
							{
								string abName = (string)loadAssetInfo.Target;
								ResVersionData data = ResVersionProvider.Instance.GetDataByAssetBundleName(abName);
								if (data != null)
								{
									accSize += data.m_Size;
								}

								// For example, accSize 3 MB of totalSize 12 MB gives Progress
								// 0.25. The double.Epsilon guard avoids dividing by zero when
								// totalSize is 0.
								info.Progress = (float)(accSize * 1.0f / (totalSize <= 0 ? double.Epsilon : totalSize));
								info.Tip = string.Format(tipFormat, ResUpdateTool.FormatNumber(accSize * 1.0f / 1024), ResUpdateTool.FormatNumber(totalSize * 1.0f / 1024));
								LogicForGfxThread.UpdateLoadingProgress(info.Progress);
								LogicForGfxThread.UpdateLoadingTip(info.Tip);
								asyncDoneList.Add(loadAssetInfo);
							}
						}

						// Removal is deferred because asyncList cannot be changed while the
						// foreach above enumerates it.
						foreach (var item in asyncDoneList)
						{
							asyncList.Remove(item);
						}

						// Each finished DownLoadResAsync increments s_DownLoadNum, so the version
						// record is written in batches of 200 completed bundles instead of after
						// each one.
						if (ResUpdateControler.s_DownLoadNum >= 200)
						{
							ResVersionLoader.SaveClientResVersion();
							ResUpdateControler.s_DownLoadNum = 0;
						}

						asyncDoneList.Clear();

						// Exits only when every name has been taken and no download is still in
						// flight.
						if (asyncList.Count == 0 && index >= toUpgradeRes.Count)
						{
							break;
						}

						yield return 1;
					}
					LogicForGfxThread.UpdateLoadingProgress(info.Progress);
					LogicForGfxThread.UpdateRandomLoadingTip();
				}
				else
				{
					// Sequential path: one bundle at a time, waiting on each before starting the
					// next.
					foreach(var abName in toUpgradeRes)
					{
						ResVersionData data = ResVersionProvider.Instance.GetDataByAssetBundleName(abName);
						if (data == null)
						{
							continue;
						}

						ResAsyncInfo loadAssetInfo = DownLoadResByName(abName);
						loadAssetInfo.Target = abName;

						while (true)
						{
							if (loadAssetInfo.IsError)
							{
								ResLoadHelper.Log("更新资源错误 ab:" + loadAssetInfo.Tip);
								info.IsError = true;
								ResUpdateControler.s_UpdateError = ResUpdateError.ResDownloader_Asset_Error;
								// The break only leaves the wait loop, so the foreach goes on to
								// the next bundle with info.IsError set.
								break;
							}

							// Partial progress of the current bundle is added to the finished
							// total. For example, accSize 2,000,000 plus a 1,000,000-byte bundle
							// at Progress 0.5 gives curSize 2,500,000.
							long curSize = (long)(accSize + data.m_Size * loadAssetInfo.Progress);
							info.Progress = (float)(curSize * 1.0f / (totalSize <= 0 ? double.Epsilon : totalSize));
							info.Tip = string.Format(tipFormat, ResUpdateTool.FormatNumber(curSize * 1.0f / 1024), ResUpdateTool.FormatNumber(totalSize * 1.0f / 1024));
							LogicForGfxThread.UpdateLoadingProgress(info.Progress);
							LogicForGfxThread.UpdateLoadingTip(info.Tip);

							// Checked after the progress update so each bundle's last frame is
							// shown. accSize gains the bundle's full size only once it is done.
							if (loadAssetInfo.IsDone)
							{
								accSize += data.m_Size;
								break;
							}

							yield return 1;
						}

						if (ResUpdateControler.s_DownLoadNum >= 200)
						{
							ResVersionLoader.SaveClientResVersion();
							ResUpdateControler.s_DownLoadNum = 0;
						}
					}
				}
			}

			if (ResUpdateControler.s_SheetZipList.Count > 0)
			{
				// Sorting with the default string comparer fixes the extraction order.
				ResUpdateControler.s_SheetZipList.Sort();
				foreach(var curSheetZipFile in ResUpdateControler.s_SheetZipList)
				{
					ResAsyncInfo extractResSheetInfo = ResSheetLoader.ExtractResSheet(curSheetZipFile, true);
					if (extractResSheetInfo.CurCoroutine != null)
					{
						// Waits for the extraction coroutine when one was started; with no
						// coroutine, the result is read at once.
						yield return extractResSheetInfo.CurCoroutine;
					}

					if (extractResSheetInfo.IsError)
					{
						ResLoadHelper.Log("解压更新的表格资源列表错误");
						info.IsError = true;
					}

					//无论成功失败都把文件删除
					string curSheetZipPath = ResLoadHelper.GetFilePath(ResPathType.Cache, curSheetZipFile);
					if (System.IO.File.Exists(curSheetZipPath))
					{
						System.IO.File.Delete(curSheetZipPath);
					}
				}

				ResUpdateControler.s_SheetZipList.Clear();
			}

			// Reached even when info.IsError was set, so IsDone is true in both cases and callers
			// must also check IsError.
			LogicForGfxThread.UpdateLoadingProgress(1.0f);
			info.IsDone = true;
			info.Progress = 1.0f;
		}
		#endregion

		#region

		/// <summary>
		/// Fetches one bundle through WWW and copies its progress each frame. On success it passes
		/// the bytes to CommonUncompress and increments s_DownLoadNum. Any error sets IsError and
		/// Tip and ends the coroutine with IsDone left false. The finally block also runs when
		/// yield break leaves early.
		/// </summary>
		static IEnumerator DownLoadResAsync(ResVersionData data, ResAsyncInfo info)
		{
			string url = ResLoadHelper.GetDownloadUrl(data.m_AssetBundleName);
			string curfileName = ResLoadHelper.GetFileName(data.m_AssetBundleName);
			string tmpPath = ResLoadHelper.GetFilePath(ResPathType.DownFile, curfileName);

			WWW request = ResLoadHelper.GetWWW(url);
			try
			{
				if (request.error != null)
				{
					string errorInfo = string.Format("下载资源：{0}，失败!原因: {1}", tmpPath, request.error);
					info.IsError = true;
					info.Tip = errorInfo;
					yield break;
				}

				// request.error is checked both before and after this wait, so failures found at
				// either point set IsError.
				while(!request.isDone)
				{
					info.Progress = request.progress;
					yield return 1;
				}

				if (request.error != null)
				{
					string errorInfo = string.Format("下载资源：{0}，失败!原因: {1}", tmpPath, request.error);
					info.IsError = true;
					info.Tip = errorInfo;
					yield break;
				}

				byte[] bytes = request.bytes;
				request.Dispose();

				if (bytes == null)
				{
					string errorInfo = string.Format("下载资源：{0}，失败!", tmpPath);
					info.IsError = true;
					info.Tip = errorInfo;
					yield break;
				}
				
				CommonUncompress(bytes, data);

				ResUpdateControler.s_DownLoadNum++;
			}
			finally
			{
				request.Dispose();
			}

			info.IsDone = true;
			info.Progress = 1f;
		}

		#endregion
	}
}
