/*
 * Checks downloaded bytes against the expected MD5. If they match, it writes them to the cache
 * path, records the version data and queues sheet packages for later extraction. GetMD5 produces
 * lowercase hex, and the comparison ignores case anyway.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace MitaTec
{
    /// <summary>
    /// 下载或解出的资源存进缓存目录的共同步骤
    /// </summary>
    internal static class ResUncompress
    {
        /// <summary>
        /// MD5 与版本文件相符才存：存到缓存目录，记进客户端资源记录；表格包另记进 s_SheetZipList 待解压。
        /// MD5 不符时不存，记 ResDownloader_MD5_Error 并返回 false。
        /// </summary>
        internal static bool Store(byte[] bytes, ResVersionData data)
        {
            string md5 = GetMD5(bytes);
            // When the expected MD5 is null or empty, no comparison is made and the bytes are
            // stored.
            if (!string.IsNullOrEmpty(data.m_MD5) && string.Compare(md5, data.m_MD5, true) != 0)
            {
                ResLoadHelper.ErrLog(string.Format("资源 {0} MD5 不符: {1} / {2}", data.m_AssetBundleName, md5, data.m_MD5));
                ResUpdateControler.s_UpdateError = ResUpdateError.ResDownloader_MD5_Error;
                return false;
            }
            string path = ResLoadHelper.GetFilePath(ResPathType.Cache, ResLoadHelper.GetFileName(data.m_AssetBundleName));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            ClientResVersionProvider.Instance.AddData(data);
            // The Contains check keeps each sheet package name in s_SheetZipList only once, even
            // if the same package is stored again.
            if (data.m_IsSheet && !ResUpdateControler.s_SheetZipList.Contains(data.m_AssetBundleName))
            {
                ResUpdateControler.s_SheetZipList.Add(data.m_AssetBundleName);
            }
            return true;
        }

        internal static string GetMD5(byte[] bytes)
        {
            using (MD5 md5 = MD5.Create())
            {
                // ComputeHash returns 16 bytes. BitConverter writes them as pairs joined by
                // dashes, and removing the dashes leaves 32 hex characters.
                return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
