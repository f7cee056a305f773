/*
 * Switches scenes and preloads scene assets. LoadLevelImplAsync and LoadLevel both clean the
 * current scene, then choose between a scene in a cached asset bundle, found through ResLoadHelper
 * version data, and a scene built into the player. For a cached bundle, the async path first loads
 * the dependency bundles through ResUpdateTool.LoadAssetBundleAsync with a bounded number in
 * flight. It stores them in ResUpdateControler.s_CurSceneAssetbundle, then loads the scene bundle
 * and calls Application.LoadLevel. PreloadResAssetByLevelAsync gathers asset names from static
 * cache data for a scene id and fetches each through ResourceSystem.GetSharedResource.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace MitaTec 
{
	/// <summary>
	/// 处理场景切换相关
	/// </summary>
	class ResLevelLoader
	{
		public static ResAsyncInfo LoadLevelAsync(string levelName)
		{
			ResAsyncInfo info = new ResAsyncInfo();
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(LoadLevelImplAsync(info, levelName));
			return info;
		}

		//这里不要传入协议枚举
		internal static IEnumerator LoadLevelImplAsync(ResAsyncInfo info, string levelName)
		{
			ResUpdateControler.CleanScene(true);

			DFProfiler.Start("LoadLevelAsync");
			ResUpdateCallback.OnStartLoad(levelName);

			bool isLoadFromAssetBundle = false;
			AsyncOperation operation = null;

			ClientResVersionData resVersion = ResLoadHelper.GetResVersionDataByAssetName(levelName);
			// The bundle path is taken only when version data exists and its bundle is cached;
			// otherwise levelName is loaded as a built-in scene.
			if (resVersion != null && ResLoadHelper.IsResAssetbundleCached(resVersion.m_AssetBundleName))
			{
				isLoadFromAssetBundle = true;
			}

			if (isLoadFromAssetBundle)
			{
				long accCount = 0;
				long totalCount = 0;

				// Dependency names are separated by ';' or ':', and empty entries are dropped; for
				// example "a;b:c;;" gives three names.
				string[] toUpgradeRes = resVersion.m_Dependency.Split(new string[] { ";", ":" }, StringSplitOptions.RemoveEmptyEntries);
				if (toUpgradeRes != null && toUpgradeRes.Length > 0)
				{
					totalCount = toUpgradeRes.Length;

					#region 新版异步下载相关
					List<string> asyncList = new List<string>();
					int index = 0;
					// Runs once per finished dependency. accCount grows on failure too, but
					// Progress is updated only on success. Removing abName frees a pool slot. An
					// error sets info.IsError without stopping the load. The loading bar is
					// refreshed on every 10th completion.
					OnLoadAssetbundleAsync callback =
						(error, abName, ab) =>
						{
							accCount++;
							if (!string.IsNullOrEmpty(error))
							{
								ResLoadHelper.Log("LoadLevelImplAsync :" + error);
								info.IsError = true;
							}
							else
							{
								if (!ResUpdateControler.s_CurSceneAssetbundle.ContainsKey(abName) && ab != null)
								{
									ResUpdateControler.s_CurSceneAssetbundle.Add(abName, ab);
								}

								info.Progress = (float)(accCount * 1.0f / (totalCount <= 0 ? double.Epsilon : totalCount));
							}

							asyncList.Remove(abName);
							if (accCount % 10 == 0)
							{
								LogicForGfxThread.UpdateLoadingProgress(info.Progress);
							}
						};

					while (true)
					{
						while (asyncList.Count < ResUpdateConfig.s_AsyncCoroutineMax && index < toUpgradeRes.Length)
						{
							string abName = toUpgradeRes[index++];
							// Bundles already held in s_CurSceneAssetbundle are skipped and take
							// no slot.
							if (!ResUpdateControler.s_CurSceneAssetbundle.ContainsKey(abName))
							{
								asyncList.Add(abName);
								ResUpdateTool.LoadAssetBundleAsync(abName, callback);
							}
						}

						// Exits only after the callbacks have emptied asyncList, so every
						// requested bundle must report back through the callback.
						if (asyncList.Count == 0 && index >= toUpgradeRes.Length)
						{
							break;
						}

						yield return 1;
					}
					#endregion

				}

				try
				{
					//根据外部Download传过来的名称制定AssetBundle的Url
					string assetBundleUrl = ResLoadHelper.GetFilePath(ResPathType.Cache, resVersion.m_AssetBundleName);
					// The scene bundle itself is loaded synchronously from the cache path, after
					// all its dependencies.
					AssetBundle assetBundle = ResUpdateTool.LoadAssetBundle(assetBundleUrl);

					if (assetBundle != null)
					{
						//赋值给当前AssetBundle
						ResUpdateControler.s_CurSceneAssetbundle.Add(resVersion.m_AssetBundleName, assetBundle);
					}

					Application.LoadLevel(resVersion.m_AssetShortName.ToLower());
				}
				catch (Exception ex)
				{
					ResLoadHelper.Log(string.Format("LoadLevelImplAsync Exception:{0}/{1}", ex.Message, ex.StackTrace));
					info.IsError = true;
					// On an exception the coroutine ends with IsError set and IsDone left false.
					yield break;
				}
			}
			else
			{
				operation = Application.LoadLevelAsync(levelName);
			}

			//如果不是从模拟的Download加进来的
			while (!isLoadFromAssetBundle)
			{
				if (operation == null || operation.isDone)
				{
					break;
				}

				info.Progress = operation.progress;
				yield return 1;
			}

			DFProfiler.Stop("LoadLevelAsync");
			Resources.UnloadUnusedAssets();

			ResUpdateCallback.OnEndLoad(levelName);

			info.IsDone = true;
			info.Progress = 1.0f;
		}

		/// <summary>
		/// Synchronous counterpart. The cached-bundle case goes through
		/// ResUpdateTool.LoadCacheScene, and exceptions are logged and swallowed, so OnEndLoad
		/// still runs.
		/// </summary>
		public static void LoadLevel(string levelName)
		{
			ResUpdateControler.CleanScene(true);

			DFProfiler.Start("LoadLevelAsync");
			ResUpdateCallback.OnStartLoad(levelName);

			bool isLoadFromAssetBundle = false;

			ClientResVersionData resVersion = ResLoadHelper.GetResVersionDataByAssetName(levelName);
			if (resVersion != null && ResLoadHelper.IsResAssetbundleCached(resVersion.m_AssetBundleName))
			{
				isLoadFromAssetBundle = true;
			}

			if (isLoadFromAssetBundle)
			{
				try
				{
					ResUpdateTool.LoadCacheScene(levelName);

					Application.LoadLevel(resVersion.m_AssetShortName.ToLower());
				}
				catch (Exception ex)
				{
					ResLoadHelper.Log(string.Format("LoadLevelImplAsync Exception:{0}/{1}", ex.Message, ex.StackTrace));
				}
			}
			else
			{
				Application.LoadLevel(levelName);
			}

			DFProfiler.Stop("LoadLevelAsync");
			Resources.UnloadUnusedAssets();
			ResUpdateCallback.OnEndLoad(levelName);
		}

		//预加载场景中的资源
		public static ResAsyncInfo PreloadResAssetByLevel(int sceneId)
		{
			ResAsyncInfo info = new ResAsyncInfo();
			info.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(PreloadResAssetByLevelAsync(info, sceneId));
			return info;
		}

		internal static IEnumerator PreloadResAssetByLevelAsync(ResAsyncInfo info, int sceneId)
		{
			#region 从缓存数据中查找数据
			Dictionary<int, StaticResCacheData> cacheDatas = new Dictionary<int, StaticResCacheData>();
			StaticResCacheData levelData = null;

			//从缓存数据中查找对应的数据
			StaticResCacheDataProvider.Instance.SearchCacheDataByLevelId(sceneId, out levelData, ref cacheDatas);

			//查找所有需要预加载的资源名字
			HashSet<string> assetNames = new HashSet<string>();
			if (cacheDatas != null && cacheDatas.Count > 0)
			{
				foreach(var cacheData in cacheDatas.Values)
				{
					// UnionWith drops names shared by more than one cache entry, so each asset is
					// fetched once.
					assetNames.UnionWith(cacheData.m_AssetNames);
				}
			}

			List<string> toPreloadRes = new List<string>(assetNames);
			#endregion

			string curAssetName = string.Empty;

			if (toPreloadRes != null && toPreloadRes.Count > 0)
			{
				for (int i = 0; i < toPreloadRes.Count; i++)
				{
					try
					{
						curAssetName = toPreloadRes[i];

						//预加载资源
						UnityEngine.Object o = ResourceSystem.GetSharedResource(curAssetName);
						// Progress is i over the count; for example, i = 5 of 20 gives 0.25. It
						// reaches 1 only after the loop ends.
						info.Progress = 1f * i / toPreloadRes.Count;
					}
					catch (Exception ex)
					{
						// A failing asset is logged and skipped, and the loop continues with the
						// next.
						ResLoadHelper.ErrLog(string.Format("PreloadResAssetByLevelAsync Exception:{0}/{1}", ex.Message, ex.StackTrace));
					}

					// Yields at i = 0, 10, 20, …, so the first frame handles one asset and later
					// frames handle ten each.
					if (i % 10 == 0)
					{
						yield return 1;
					}
				}
			}

			info.IsDone = true;
			info.Progress = 1f;
		}
	}
}
