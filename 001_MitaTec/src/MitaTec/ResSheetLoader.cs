/*
 * Unzips a sheet package synchronously into a directory chosen by GetSheetDir's fallback chain.
 * ExtractResSheet fails when the zip is missing or UnzipDir returns false. In that case it logs,
 * sets the shared update error and flags the info. In every case it returns the info already done,
 * with progress 1.
 */
using System.IO;

namespace MitaTec
{
    /// <summary>
    /// 表格包(sheet{n}.ab，zip)解压到数据目录：s_SheetDir，没有设时为 HomePath.CurHomePath，
    /// 也没有时为 persistentDataPath/DataFile/
    /// </summary>
    public static class ResSheetLoader
    {
        public static string s_SheetDir = string.Empty;

        /// <summary>
        /// 同步解压；isCache 为 true 时包在缓存目录，否则在包内目录。返回的 info 已结束（CurCoroutine 为 null）
        /// </summary>
        public static ResAsyncInfo ExtractResSheet(string sheetZipFile, bool isCache)
        {
            ResAsyncInfo info = new ResAsyncInfo();
            string zipPath = ResLoadHelper.GetFilePath(isCache ? ResPathType.Cache : ResPathType.Buildin, sheetZipFile);
            string targetDir = GetSheetDir();
            // File.Exists is checked first, so a missing zip never reaches UnzipDir.
            bool ok = File.Exists(zipPath) && ZipHelper.UnzipDir(zipPath, targetDir);
            if (!ok)
            {
                ResLoadHelper.ErrLog("ExtractResSheet failed:" + zipPath + " -> " + targetDir);
                ResUpdateControler.s_UpdateError = ResUpdateError.ResSheet_Extract_Error;
                info.IsError = true;
            }
            info.IsDone = true;
            info.Progress = 1f;
            return info;
        }

        public static string GetSheetDir()
        {
            // Order of precedence: a non-empty s_SheetDir wins. Next comes HomePath.CurHomePath,
            // which GameLogic.Awake sets to the data path. Only when both are empty is the
            // persistent-data fallback used.
            if (!string.IsNullOrEmpty(s_SheetDir))
            {
                return s_SheetDir;
            }
            if (!string.IsNullOrEmpty(HomePath.CurHomePath))
            {
                return HomePath.CurHomePath;
            }
            return ResLoadHelper.Combine(UnityEngine.Application.persistentDataPath, ResUpdateConfig.s_ResSheetCachePath);
        }
    }
}
