/*
 * Downloads the remote package list with WWW and writes it into the cache directory, creating
 * folders as needed and replacing any earlier copy. On failure, nothing is written, and the info
 * is flagged as an error with the URL as its tip. Either way the WWW is disposed.
 */
using System.Collections;
using System.IO;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 资源包清单(ResPackage_ab.txt)：从资源服务器取到缓存目录
    /// </summary>
    internal partial class ResPackageLoader
    {
        private static IEnumerator RequestResPackageAsync(ResAsyncInfo info)
        {
            string url = ResLoadHelper.GetWWWUrl(ResPathType.Remote, ResUpdateConfig.s_ResPackageFile);
            WWW www = ResLoadHelper.GetWWW(url);
            yield return www;
            byte[] bytes;
            System.Exception exception;
            if (ResSyncLoader.CheckError(www, out bytes, out exception))
            {
                string path = ResLoadHelper.GetFilePath(ResPathType.Cache, ResUpdateConfig.s_ResPackageFile);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, bytes);
            }
            else
            {
                info.IsError = true;
                info.Tip = url;
            }
            www.Dispose();
            // IsDone is set last, so anyone waiting on the info never sees it done before the
            // cached file has been written.
            info.IsDone = true;
            info.Progress = 1f;
        }
    }
}
