/*
 * Moves the asset bundles packed in the app through CommonUncompress on first start and reads the
 * built-in version file. LoadInnerResVersionAsync reads that file with WWW and passes one stream
 * to three ResVersionProvider readers. StartLoadAsync takes names from
 * ResUpdateTool.SearchInnerRes and runs LoadResByName for each, with at most s_AsyncCoroutineMax
 * in flight, mapping progress onto the 0.2 to 0.5 span of the loading bar. Each LoadResByNameAsync
 * increments s_DownLoadNum. That count is flushed to the version record every 200 loads and by
 * OnFinishExtractResInner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
	/// <summary>
	/// 处理内部资源相关
	/// </summary>
	partial class ResVersionInnerLoader
	{
		#region

		//开始加载流程
		public static ResAsyncInfo StartLoad()
		{
			ResAsyncInfo info = new ResAsyncInfo();
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(StartLoadAsync(info));
			return info;
		}

		public static ResAsyncInfo LoadResByName(string abName)
		{
			ResAsyncInfo info = new ResAsyncInfo();
			ResVersionData data = ResVersionProvider.Instance.GetDataByAssetBundleName(abName);
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(LoadResByNameAsync(data, info));
			return info;
		}

		public static ResAsyncInfo LoadInnerResVersion()
		{
			ResAsyncInfo info = new ResAsyncInfo();
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(LoadInnerResVersionAsync(info));
			return info;
		}

		//加载本地资源版本记录
		static IEnumerator LoadInnerResVersionAsync(ResAsyncInfo info)
		{
			// Waits one frame before the version file is requested.
			yield return 1;

			string url = ResLoadHelper.GetWWWUrl(ResPathType.Inner, ResLoadHelper.s_VersionFileName);
			WWW www = ResLoadHelper.GetWWW(url);
			try
			{
				if (www.error != null)
				{
					ResLoadHelper.ErrLog(string.Format("LoadInnerResVersionAsync加载资源：{0}, 版本信息失败!原因: {1}", url, www.error));
					info.IsError = true;
					yield break;
				}

				// Suspends until the request finishes, then checks the error a second time.
				yield return www;

				if (www.error != null)
				{
					ResLoadHelper.ErrLog(string.Format("LoadInnerResVersionAsync加载资源：{0}, 版本信息失败!原因: {1}", url, www.error));
					info.IsError = true;
					yield break;
				}

				byte[] data = www.bytes;
				www.Dispose();

                // The three readers share one stream and run in this order: base versions, then
                // patch, then sheet data.
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
                {
                    ResVersionProvider.Instance.ReadVersionFile(stream, ResVersionMgr.VERSION_TYPE_INNER);
                    //读取补丁版本信息
                    ResVersionProvider.Instance.AddPatchVersionData(stream, ResVersionMgr.VERSION_TYPE_INNER);
                    //读取表格版本信息
                    ResVersionProvider.Instance.AddSheetVersionData(stream, ResVersionMgr.VERSION_TYPE_INNER);
                }
				// IsDone is set only after all three reads. On any error it stays false, and
				// Progress is never set here.
				info.IsDone = true;
			}
			finally
			{
				if (www != null)
					www.Dispose();
			}
		}

		//开始加载流程
		static IEnumerator StartLoadAsync(ResAsyncInfo info)
		{
			List<string> toUpgradeRes = new List<string>();
			ResUpdateTool.SearchInnerRes(toUpgradeRes);

			if (toUpgradeRes != null && toUpgradeRes.Count > 0)
			{
				DateTime tStartLoad = DateTime.Now;
				long totalSize = ResLoadHelper.CaculateABSize(toUpgradeRes);

				LogicForGfxThread.UpdateLoadingTip("首次启动，正在准备资源...");
				yield return 1;

				long accSize = 0;
				List<ResAsyncInfo> asyncList = new List<ResAsyncInfo>();
				List<ResAsyncInfo> asyncDoneList = new List<ResAsyncInfo>();
				int index = 0;
				while (true)
				{
					while (asyncList.Count < ResUpdateConfig.s_AsyncCoroutineMax && index < toUpgradeRes.Count)
					{
						string abName = toUpgradeRes[index++];
						// No version-data check is made here, so every name from SearchInnerRes is
						// expected to be known to ResVersionProvider.
						ResAsyncInfo loadAssetInfo = LoadResByName(abName);
						loadAssetInfo.Target = abName;
						asyncList.Add(loadAssetInfo);
					}

					asyncDoneList.Clear();
					foreach(var loadAssetInfo in asyncList)
					{
						if (loadAssetInfo.IsError)
						{
							ResLoadHelper.Log("准备资源错误 ab:" + loadAssetInfo.Tip);
							info.IsError = true;
							ResUpdateControler.s_UpdateError = ResUpdateError.LoadInnerResVersion_Load_Error;
							// The first error ends the whole coroutine at once. Loads still in
							// flight keep running, and IsDone stays false.
							yield break;
						}
						else if (loadAssetInfo.IsDone)
						{
							string abName = (string)loadAssetInfo.Target;
							ResVersionData data = ResVersionProvider.Instance.GetDataByAssetBundleName(abName);
							if (data != null)
							{
								accSize += data.m_Size;
							}

							double elapsed = (DateTime.Now - tStartLoad).TotalSeconds;
							if (elapsed < double.Epsilon)
								elapsed = double.Epsilon;
							double speed = accSize / elapsed;

							// Maps the byte fraction onto 0.2 to 0.5; for example, half the bytes
							// done gives 0.2 + 0.3 * 0.5 = 0.35.
							info.Progress = 0.2f + 0.3f * (float)(accSize * 1.0f / (totalSize <= 0 ? double.Epsilon : totalSize));
							LogicForGfxThread.UpdateLoadingProgress(info.Progress);
							asyncDoneList.Add(loadAssetInfo);
						}
					}

					foreach(var item in asyncDoneList)
					{
						asyncList.Remove(item);
					}

					if (ResUpdateControler.s_DownLoadNum >= 200)
					{
						ResVersionLoader.SaveClientResVersion();
						ResUpdateControler.s_DownLoadNum = 0;
					}

					asyncDoneList.Clear();

					if (asyncList.Count == 0 && index >= toUpgradeRes.Count)
					{
						break;
					}

					yield return 1;
				}
				LogicForGfxThread.UpdateLoadingProgress(info.Progress);
			}

			// After the loop, Progress jumps from at most 0.5 straight to 1.0.
			LogicForGfxThread.UpdateLoadingProgress(1.0f);
			info.IsDone = true;
			info.Progress = 1.0f;
		}

		//资源加载到Download
		static IEnumerator LoadResByNameAsync(ResVersionData data, ResAsyncInfo info)
		{
			// Reads the bundle from the inner path as a WWW URL instead of downloading it.
			string url = ResLoadHelper.GetWWWUrl(ResPathType.Inner, data.m_AssetBundleName);
			WWW request = ResLoadHelper.GetWWW(url);
			try
			{
				if (request.error != null)
				{
					string errorInfo = string.Format("加载资源：{0}，失败!原因: {1}", url, request.error);
					info.IsError = true;
					info.Tip = errorInfo;
					yield break;
				}

				while(!request.isDone)
				{
					info.Progress = request.progress;
					yield return 1;
				}

				if (request.error != null)
				{
					string errorInfo = string.Format("加载资源：{0}，失败!原因: {1}", url, request.error);
					info.IsError = true;
					info.Tip = errorInfo;
					yield break;
				}

				byte[] bytes = request.bytes;
				request.Dispose();

				if (bytes == null)
				{
					string errorInfo = string.Format("加载资源：{0}，失败!", url);
					info.IsError = true;
					info.Tip = errorInfo;
					yield break;
				}
				
				//解压到Download
				CommonUncompress(bytes, data);
				ResUpdateControler.s_DownLoadNum++;
			}
			finally
			{
				if (request != null)
				{
					request.Dispose();
				}
			}

			info.IsDone = true;
			info.Progress = 1f;
		}

		/// <summary>
		/// Call after StartLoad completes. It saves the version record for loads not yet flushed by
		/// a 200-load batch, then resets the counter.
		/// </summary>
		public static void OnFinishExtractResInner()
		{
			if (ResUpdateControler.s_DownLoadNum > 0)
			{
                ResVersionLoader.SaveClientResVersion();
				ResUpdateControler.s_DownLoadNum = 0;

			}
		}

		#endregion

	}
}
