/*
 * Compresses and extracts data on disk with SharpZipLib. A single file goes to or from a gzip
 * stream, and a directory tree goes to or from a zip archive. The path-based unzip overloads read
 * the whole archive into memory and pass the bytes to the byte-array overloads. ZipDir collects
 * its inputs through GetFiles, and UnzipDir checks each entry path with IsPathInsideDir before
 * writing. The compress and extract methods log the failures they catch through
 * LogicForGfxThread.LogicLog and return false. Their streams are closed in finally blocks, so an
 * exception partway through still releases them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;

namespace MitaTec
{
    /// <summary>  
    /// 压缩解压文件：单个文件的压缩和解压;单个文件夹的压缩和解压  
    /// </summary>  
    public class ZipHelper
    {
        /// <summary> 
        /// 压缩文件
        /// </summary> 
        /// <param name="targetFilePath">要压缩的文件全名</param> 
        /// <param name="zipFilePath">压缩文件存放路径(全名)</param> 
        public static bool ZipFile(string targetFilePath, string zipFilePath)
        {
            if (!File.Exists(targetFilePath))
            {
                LogicForGfxThread.LogicLog("ZipFile failed. targetFilePath not exist: {0}", targetFilePath);
                return false;
            }

            bool isReplaceTarget = false;
            bool isSuccess = false;
            // When the output path names the input itself, the gzip data goes to a side file with
            // ".zip" appended. Backslashes and slashes count alike for this test. The finally
            // block then deletes the original and moves the side file into its place. For example,
            // "cfg/a.txt" is written to "cfg/a.txt.zip" and then moved back to "cfg/a.txt".
            if (IsPathEqual(targetFilePath, zipFilePath))
            {
                isReplaceTarget = true;
                zipFilePath += ".zip";
            }

            GZipOutputStream zos = null;
            FileStream zipfs = null;
            try
            {
                // 如果操作的压缩文件是本身就存在的，删掉
                if (File.Exists(zipFilePath))
                {
                    File.Delete(zipFilePath);
                }

                zipfs = File.Create(zipFilePath);
                if (zipfs == null)
                {
                    throw new Exception("zipfs null");
                }

                zos = new GZipOutputStream(zipfs);
                if (zos == null)
                {
                    throw new Exception("zos null");
                }

                // Level 9 is the strongest deflate setting, trading speed for size.
                zos.SetLevel(9);
                zos.ModifiedTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc); // 不记修改时间（头里的时间为 0）

                // The whole input is loaded into memory and written as one gzip member. A
                // zero-length input raises the "buffer null" exception, so ZipFile returns false
                // for empty files and no replace happens.
                byte[] buffer = File.ReadAllBytes(targetFilePath);
                if (buffer == null || buffer.Length <= 0)
                {
                    throw new Exception("buffer null");
                }

                zos.Write(buffer, 0, buffer.Length);
                isSuccess = true;
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicLog("ZipFile failed. targetFilePath: {0} zipFilePath:{1} ex:{2}", targetFilePath, zipFilePath, (object)ex);

                // Returning here still runs the finally block, but isSuccess stays false, so the
                // original file is never deleted or swapped.
                isSuccess = false;
                return false;
            }
            finally
            {
                if (zos != null)
                {
                    // Finish writes the gzip trailer before Close. It runs on the failure path
                    // too, so a partial archive can stay at zipFilePath, including the ".zip" side
                    // file.
                    zos.Finish();
                    zos.Close();
                    zos = null;
                }

                if (zipfs != null)
                {
                    zipfs.Close();
                    zipfs = null;
                }

                // The swap waits until both streams are closed, since the side file must be
                // complete and released before it can be moved over the original.
                if (isSuccess)
                {
                    if (isReplaceTarget)
                    {
                        File.Delete(targetFilePath);
                        File.Move(zipFilePath, targetFilePath);
                    }
                }
            }
            return true;
        }

        /// <summary> 
        /// 解压文件
        /// </summary> 
        /// <param name="buffer">要解压的数据</param> 
        /// <param name="unZipTarget">解压文件存放路径(全名)</param> 
        public static bool UnzipFile(byte[] buffer, string unZipTarget)
        {
            // Null or empty input is rejected before any directory or file is created.
            if (buffer == null || buffer.Length <= 0)
            {
                LogicForGfxThread.LogicLog("UnzipFile failed. ");
                return false;
            }

            GZipInputStream zis = null;
            MemoryStream ms = null;
            FileStream streamWriter = null;
            try
            {
                // The parent directory is created if needed. The output file is then created or
                // truncated before anything is decompressed, so bad gzip data leaves it holding
                // only what was written before the failure.
                String directoryName = Path.GetDirectoryName(unZipTarget);
                if (!Directory.Exists(directoryName))
                    Directory.CreateDirectory(directoryName);

                streamWriter = File.Create(unZipTarget);
                if (streamWriter == null)
                {
                    throw new Exception("streamWriter null");
                }

                ms = new MemoryStream(buffer, 0, buffer.Length);
                if (ms == null)
                {
                    throw new Exception("ms null");
                }

                zis = new GZipInputStream(ms);
                if (zis == null)
                {
                    throw new Exception("zis null");
                }

                byte[] data = new byte[2048];
                int size = 0;
                while (true)
                {
                    // Decompressed bytes are copied in 2048-byte chunks; Read returning 0 marks
                    // the end of the gzip data.
                    size = zis.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicLog("UnzipFile failed. ex:{0}:{1}", ex.Message, ex.StackTrace);

                return false;
            }
            finally
            {
                if (streamWriter != null)
                {
                    // Flushing before Close pushes the last buffered chunk to disk; this also runs
                    // after a failure.
                    streamWriter.Flush();
                    streamWriter.Close();
                    streamWriter = null;
                }

                if (zis != null)
                {
                    zis.Close();
                    zis = null;
                }

                if (ms != null)
                {
                    ms.Close();
                    ms = null;
                }
            }

            return true;
        }

        /// <summary> 
        /// 解压文件
        /// </summary> 
        /// <param name="zipFilePath">要解压的文件(全名)</param> 
        /// <param name="unZipTarget">解压文件存放路径(全名)</param> 
        public static bool UnzipFile(string zipFilePath, string unZipTarget)
        {
            if (!File.Exists(zipFilePath))
            {
                LogicForGfxThread.LogicLog("UnzipFile failed. zipFilePath not exist: {0}", zipFilePath);
                return false;
            }

            try
            {
                // This catch only covers reading the archive file; decompression errors are caught
                // and logged inside the byte-array overload.
                byte[] buffer = File.ReadAllBytes(zipFilePath);
                return UnzipFile(buffer, unZipTarget);
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicLog("UnzipFile failed. fileName:{0} target:{1} ex:{2}:{3}", zipFilePath, unZipTarget, ex.Message, ex.StackTrace);

                return false;
            }
        }

        #region 文件夹

        /// <summary>
        /// Decides whether path resolves to a location below baseDir. Both are made absolute, and
        /// baseDir gets a trailing separator so a sibling sharing its prefix fails. With baseDir
        /// "/out/data", "/out/data/a.txt" passes, while "/out/database/a.txt" and
        /// "/out/data/../b.txt" do not. An empty baseDir means the current directory. The prefix
        /// test is ordinal, so letter case must match, and baseDir itself does not count as inside.
        /// </summary>
        private static bool IsPathInsideDir(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            string fullPath = Path.GetFullPath(path);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()) && !fullBase.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(fullBase, StringComparison.Ordinal);
        }

        /// <summary>
        /// Treats backslashes and slashes as the same separator, then compares exactly. So
        /// "a\b.txt" equals "a/b.txt", but case differences or relative versus absolute forms of
        /// one file still differ.
        /// </summary>
        static bool IsPathEqual(string pathA, string pathB)
        {
            pathA = pathA.Replace("\\", "/");
            pathB = pathB.Replace("\\", "/");
            return pathA == pathB;
        }

        // 压缩整个文件夹   
        public static bool ZipDir(string targetDir, string zipFile, string[] exclude = null)
        {
            if (!Directory.Exists(targetDir))
            {
                LogicForGfxThread.LogicLog("ZipDir failed. targetDir not exist: {0}", targetDir);
                return false;
            }

            ZipOutputStream zos = null;
            FileStream zipfs = null;
            FileStream fileStreamIn = null;
            try
            {
                if (File.Exists(zipFile))
                {
                    File.Delete(zipFile);
                }

                zipfs = File.Create(zipFile);
                if (zipfs == null)
                {
                    throw new Exception("zipfs null");
                }

                zos = new ZipOutputStream(zipfs);
                if (zos == null)
                {
                    throw new Exception("zos null");
                }

                zos.SetLevel(9);

                // GetFiles walks the tree recursively, dropping paths that end with any exclude
                // suffix. Its order becomes the entry order in the archive.
                List<string> listFiles = GetFiles(targetDir, exclude);
                foreach (string filePath in listFiles)
                {
                    fileStreamIn = File.OpenRead(filePath);
                    if (fileStreamIn == null)
                    {
                        throw new Exception("fs null");
                    }

                    // Each file is read whole into memory. A file too large for an int length
                    // fails here or in Convert.ToInt32, which ends in the catch below and a false
                    // result.
                    byte[] buffer = new byte[fileStreamIn.Length];
                    fileStreamIn.Read(buffer, 0, Convert.ToInt32(fileStreamIn.Length));
                    // The entry name is the file path with every occurrence of the targetDir text
                    // removed. With targetDir "res" and file "res/ui/a.png", it becomes
                    // "/ui/a.png", keeping the separator that followed targetDir.
                    string tempFile = filePath.Replace(targetDir, string.Empty);

                    // A file whose name comes out empty gets no entry, but its stream is still
                    // closed below.
                    if (!string.IsNullOrEmpty(tempFile))
                    {
                        ZipEntry zipEntry = new ZipEntry(tempFile);
                        zos.PutNextEntry(zipEntry);
                        zos.Write(buffer, 0, Convert.ToInt32(fileStreamIn.Length));
                    }

                    fileStreamIn.Close();
                    fileStreamIn = null;
                }
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicLog("ZipFile failed. targetDir: {0} zipFilePath:{1} ex:{2}", targetDir, zipFile, (object)ex);

                return false;
            }
            finally
            {
                if (fileStreamIn != null)
                {
                    fileStreamIn.Close();
                    fileStreamIn = null;
                }

                if (zos != null)
                {
                    // Finish writes the zip central directory listing the entries. It runs on the
                    // failure path as well, so a partial archive can remain.
                    zos.Finish();
                    zos.Close();
                    zos = null;
                }

                if (zipfs != null)
                {
                    zipfs.Close();
                    zipfs = null;
                }
            }

            return true;
        }

        // 解压压缩文件夹   
        public static bool UnzipDir(string zipFilePath, string targetDir)
        {
            if (!File.Exists(zipFilePath))
            {
                LogicForGfxThread.LogicLog("UnzipDir failed. zipFilePath not exist: {0}", zipFilePath);
                return false;
            }

            try
            {
                byte[] buffer = File.ReadAllBytes(zipFilePath);
                return UnzipDir(buffer, targetDir);
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicLog("UnzipFile failed. fileName:{0} target:{1} ex:{2}:{3}", zipFilePath, targetDir, ex.Message, ex.StackTrace);

                return false;
            }
        }

        // 解压压缩文件夹   
        public static bool UnzipDir(byte[] buffer, string targetDir)
        {
            if (buffer == null || buffer.Length <= 0)
            {
                LogicForGfxThread.LogicLog("UnzipDir failed. ");

                return false;
            }


            string tempDocFile = string.Empty;
            ZipInputStream zis = null;
            MemoryStream ms = null;
            FileStream streamWriter = null;

            try
            {
                ms = new MemoryStream(buffer);
                if (ms == null)
                {
                    throw new Exception("fs null");
                }

                zis = new ZipInputStream(ms);
                if (ms == null)
                {
                    throw new Exception("zis null");
                }

                ZipEntry theEntry;
                while ((theEntry = zis.GetNextEntry()) != null)
                {
                    // Path.Combine returns the entry name unchanged when that name is rooted, and
                    // ".." segments can point above targetDir. Either way, a path landing outside
                    // targetDir is logged and skipped while extraction continues with the next
                    // entry.
                    tempDocFile = Path.Combine(targetDir, theEntry.Name);

                    if (!IsPathInsideDir(targetDir, tempDocFile))
                    {
                        LogicForGfxThread.LogicLog("UnzipDir skip entry outside target. entry:{0} target:{1}", theEntry.Name, targetDir);
                        continue;
                    }

                    // Parent directories are created for every accepted entry. For a directory
                    // entry such as "ui/", the combined path ends in a separator, so this step
                    // creates that directory itself.
                    string dirName = Path.GetDirectoryName(tempDocFile);
                    if (!Directory.Exists(dirName))
                    {
                        Directory.CreateDirectory(dirName);
                    }

                    // Only file entries are written; File.Create overwrites any existing file of
                    // the same name.
                    if (!string.IsNullOrEmpty(tempDocFile) && !theEntry.IsDirectory)
                    {
                        streamWriter = File.Create(tempDocFile);
                        if (streamWriter == null)
                        {
                            throw new Exception("streamWriter null");
                        }

                        // Entry data is copied in 2048-byte chunks until Read returns 0 at the
                        // end of the entry.
                        byte[] data = new byte[2048];

                        int size = 0;
                        while ((size = zis.Read(data, 0, data.Length)) > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        streamWriter.Flush();

                        // Closing after each entry keeps at most one output file open; the finally
                        // block closes it if an exception hits midway through an entry.
                        streamWriter.Close();
                        streamWriter = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicLog("UnzipFile failed. ex:{0}:{1}", ex.Message, ex.StackTrace);

                return false;
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }

                if (zis != null)
                {
                    zis.Close();
                    zis = null;
                }

                if (ms != null)
                {
                    ms.Close();
                    ms = null;
                }
            }

            return true;
        }

        // 获取文件夹下所有文件   
        public static List<string> GetFiles(string targetDir, string[] exclude = null)
        {
            List<string> listFiles = new List<string>();

            // Files directly in targetDir come first, then each subdirectory's files by recursion,
            // giving a depth-first list of paths as Directory.GetFiles returns them.
            string[] files = Directory.GetFiles(targetDir);
            bool isExclude = false;

            if (files != null && files.Length > 0)
            {
                foreach (string file in files)
                {
                    isExclude = false;
                    if (exclude != null && exclude.Length > 0)
                    {
                        foreach (string ex in exclude)
                        {
                            // Exclusion is a suffix test on the full path. ".meta" drops
                            // "ui/a.png.meta", and an exclude of "a.png" would also drop
                            // "ui/data.png".
                            if (file.EndsWith(ex))
                            {
                                isExclude = true;
                                break;
                            }
                        }
                    }

                    if (isExclude == false)
                    {
                        listFiles.Add(file);
                    }
                }
            }

            string[] dirs = Directory.GetDirectories(targetDir);
            if (dirs != null && dirs.Length > 0)
            {
                foreach (string dir in dirs)
                {
                    List<string> listTemp = GetFiles(dir, exclude);
                    listFiles.AddRange(listTemp);
                }
            }

            return listFiles;
        }
        #endregion
    }
}
