/*
 * Keeps the client's record of asset bundle versions in a tab-separated file under the persistent
 * data path, mirrored in ClientResVersionProvider. Loading either empties the provider and
 * rewrites the file, or clears it and reads the saved file back. Merging reads a downloaded cache
 * version file into the provider, saves the combined set, then deletes that cache file. Saving
 * writes a header plus one row per non-null entry; a write failure sets
 * ResUpdateControler.s_UpdateError and is logged instead of thrown.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System;

namespace MitaTec
{
    //这里主要负责加载版本数据处理
    class ResVersionLoader
    {
        public static void LoadClientResVersion()
        {
            string sCombinePath = ResLoadHelper.Combine(Application.persistentDataPath, "ResFile/ClientResVersion_ab.txt");
            // With a forced package sync or no saved file, the provider is emptied before saving,
            // so the file holds only the header row.
            if (ResUpdateControler.s_IsNeedSyncPackage || !File.Exists(sCombinePath))
            {
                // 强制更新资源包状态，导致资源文件丢弃
                ClientResVersionProvider.Instance.Clear();
                SaveClientResVersion();
            }
            else
            {
                ClientResVersionProvider.Instance.Clear();
                ClientResVersionProvider.Instance.CollectDataFromDBC(sCombinePath);
            }
        }

        // 合并下载文件的资源更新数据
        public static void MergeClientResVersion()
        {
            // 加载下载的资源和更新信息文件
            string sCachePath = ResLoadHelper.GetFilePath(ResPathType.Cache, "ResVersion_ab.txt");
            if (File.Exists(sCachePath))
            {
                // No Clear here, so cached entries are read on top of those already loaded.
                ClientResVersionProvider.Instance.CollectDataFromDBC(sCachePath);
                ResVersionLoader.SaveClientResVersion();
                // Save catches its own errors, so this delete runs even when the write failed.
                File.Delete(sCachePath);
            }
        }

        // 保存客户端版本数据
        public static void SaveClientResVersion()
        {
            // 读取之前建立索引的文件中的数据
            if (ClientResVersionProvider.Instance != null)
            {
                // 生成数据文件
                string sContent = "AssetName\tFileName\tShortName\tMD5\tSize\tDependency\n";
                foreach (ClientResVersionData tmpVersion in ClientResVersionProvider.Instance.GetArray().Values)
                {
                    if (tmpVersion != null)
                    {
                        // Columns follow the header order: the bundle name fills AssetName and the
                        // asset name fills FileName.
                        string sData = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\n", tmpVersion.m_AssetBundleName, tmpVersion.m_AssetName, tmpVersion.m_AssetShortName, tmpVersion.m_MD5, tmpVersion.m_Size, tmpVersion.m_Dependency);
                        sContent += sData;
                    }
                }

                // 保存问题
                try
                {
                    string sCombinePath = ResLoadHelper.Combine(Application.persistentDataPath, "ResFile/ClientResVersion_ab.txt");
                    File.WriteAllText(sCombinePath, sContent, Encoding.UTF8);
                }
                catch(Exception ex)
                {
                    ResUpdateControler.s_UpdateError = ResUpdateError.ClientResVersion_Save_Error;
                    ResLoadHelper.Log("SaveClientResVersion file failed!" + ex);
                }
            }
        }
    }

}
