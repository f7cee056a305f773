using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class ResUpdateTests
    {
        /// <summary>
        /// leaveOpen is true so the stream can still be read once the archive is disposed, and that
        /// disposal has to happen first because it writes the zip directory. The encoding has no
        /// BOM, so the unpacked text compares byte for byte with the written string.
        /// </summary>
        private static byte[] Zip(string entry, string text)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry(entry).Open(), new UTF8Encoding(false)))
                    w.Write(text);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Lower-case hex with no separators; for example, the bytes AB 01 give "AB-01" from
        /// BitConverter and "ab01" here.
        /// </summary>
        private static string Md5(byte[] bytes)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
        }

        // The app under root/app with its built-in client version 1.0.0.0 on the resource server url, the cache under root/persistent.
        private static void InstallVersion100(string root, string url)
        {
            // Static paths that the resource code reads; each test sets them back to null in
            // finally.
            Application.dataPath = Path.Combine(root, "app");
            Application.persistentDataPath = Path.Combine(root, "persistent");
            string buildin = Path.Combine(root, "app", "StreamingAssets", "ResFile");
            Directory.CreateDirectory(buildin);
            File.WriteAllText(Path.Combine(buildin, "ClientVersion.txt"),
                "Version=1.0.0.0\nResServerURL=" + url + "\nGroupName=dev\nPlatform=android\nIsResInnerConfigCached=True\n");
        }

        [Fact]
        public void VersionCheckDownloadsANewerSheetChecksItsMd5AndUnpacksItIntoTheDataFolder()
        {
            // A unique folder per run, so runs cannot collide; it is deleted in finally, and an
            // IOException during deletion is ignored.
            string root = Path.Combine(Path.GetTempPath(), "w7-resupdate-" + Guid.NewGuid().ToString("N"));
            EngineLoop.Reset();
            TestData.ResetResPaths();
            new GameObject("GfxGameRoot");
            using (TestHttpServer server = new TestHttpServer())
            {
                try
                {
                    InstallVersion100(root, server.Url);
                    ResSheetLoader.s_SheetDir = Path.Combine(root, "data");

                    byte[] sheet = Zip("Config/NewTable.txt", "Id\tName\n1\tNew\n");
                    byte[] badSheet = Zip("Config/Bad.txt", "Id\n1\n");
                    string header = "AssetName\tFileName\tShortName\tMD5\tSize\tDependency\n";
                    lock (server.Files)
                    {
                        server.Files["/dev/android_res/ServerVersion.txt"] = Encoding.UTF8.GetBytes("Version=1.0.0.1\nResServerURL=" + server.Url + "\n");
                        // Both sheets are listed with the good sheet's MD5. sheet2's size is that
                        // of the bad bytes, so only the MD5 check can reject it, which the asserts
                        // below expect.
                        server.Files["/dev/android_res/ResVersion_ab.txt"] = Encoding.UTF8.GetBytes(header + "\n" + header + "\n"
                            + "AssetName\tMD5\tSize\n"
                            + "sheet1.ab\t" + Md5(sheet) + "\t" + sheet.Length + "\n"
                            + "sheet2.ab\t" + Md5(sheet) + "\t" + badSheet.Length + "\n");
                        server.Files["/dev/android_res/sheet1.ab"] = sheet;
                        server.Files["/dev/android_res/sheet2.ab"] = badSheet;
                    }

                    // The context and update state are set up before the version check, and the
                    // calls are made in that order.
                    ResUpdateControler.InitContext();
                    ResUpdateControler.InitUpdate();
                    ResAsyncInfo detect = ResUpdateControler.DetectVersion();
                    // Runs engine frames until the check finishes, or at most 600 frames; a false
                    // result means it never finished.
                    Assert.True(TestData.RunFramesUntil(600, () => detect.IsDone));
                    Assert.False(detect.IsError);
                    Assert.True(ResUpdateControler.s_IsNeedUpdate);

                    ResAsyncInfo update = ResUpdateControler.StartUpdate();
                    Assert.True(TestData.RunFramesUntil(600, () => update.IsDone));

                    // The good sheet is unpacked where the tables load from; the one whose MD5 does
                    // not match is neither kept nor unpacked, and the update reports it.
                    Assert.Equal("Id\tName\n1\tNew\n", File.ReadAllText(Path.Combine(root, "data", "Config", "NewTable.txt")));
                    Assert.False(File.Exists(Path.Combine(root, "data", "Config", "Bad.txt")));
                    // One rejected sheet marks the whole update as an error, even though the good
                    // sheet was still unpacked.
                    Assert.True(update.IsError);
                    Assert.Equal(ResUpdateError.ResDownloader_MD5_Error, ResUpdateControler.s_UpdateError);
                    // The record of what is cached is saved and reads back the same on the next start.
                    ResVersionLoader.LoadClientResVersion();
                    ClientResVersionData cached = ClientResVersionProvider.Instance.GetDataByAssetBundleName("sheet1.ab");
                    Assert.NotNull(cached);
                    Assert.Equal(Md5(sheet), cached.m_MD5);
                    // The rejected sheet has no record, so a later start would download it again.
                    Assert.Null(ClientResVersionProvider.Instance.GetDataByAssetBundleName("sheet2.ab"));
                }
                finally
                {
                    EngineLoop.Reset();
                    Application.dataPath = null;
                    Application.persistentDataPath = null;
                    ResSheetLoader.s_SheetDir = string.Empty;
                    TestData.ResetResPaths();
                    try { Directory.Delete(root, true); } catch (IOException) { }
                }
            }
        }

        /// <summary>
        /// The start on GfxGameRoot finds a newer resource version on the resource server, downloads its sheet into
        /// the data folder and records the new version before it loads the tables: the scene table the start reads
        /// is the downloaded one.
        /// </summary>
        [Fact]
        public void TheStartDownloadsANewerVersionAndRecordsItBeforeTheTablesLoad()
        {
            string root = Path.Combine(Path.GetTempPath(), "mitatec-startupdate-" + Guid.NewGuid().ToString("N"));
            EngineLoop.Reset();
            TestData.ResetResPaths();
            using (TestHttpServer server = new TestHttpServer())
            {
                try
                {
                    InstallVersion100(root, server.Url);
                    // The shipped scene table is used as a template, so the downloaded one has the
                    // same header and columns.
                    string[] scenes = File.ReadAllLines(Path.Combine(TestData.Folder(), "Config", "Scene.xml"));
                    string[] row = scenes[1].Split('\t');
                    row[0] = row[9] = "7321";                                  // Id, SceneResId
                    byte[] sheet = Zip("Config/Scene.xml", scenes[0] + "\n" + string.Join("\t", row) + "\n");
                    lock (server.Files)
                    {
                        server.Files["/dev/android_res/ServerVersion.txt"] = Encoding.UTF8.GetBytes("Version=1.0.0.1\nResServerURL=" + server.Url + "\n");
                        server.Files["/dev/android_res/ResVersion_ab.txt"] = Encoding.UTF8.GetBytes("AssetName\tMD5\tSize\n\nAssetName\tMD5\tSize\n\nAssetName\tMD5\tSize\n"
                            + "sheet1.ab\t" + Md5(sheet) + "\t" + sheet.Length + "\n");
                        server.Files["/dev/android_res/sheet1.ab"] = sheet;
                    }

                    // Adding GameLogic starts the whole start sequence: version check, download,
                    // then table loading.
                    new GameObject("GfxGameRoot").AddComponent<GameLogic>();
                    // Scene 7321 comes from the downloaded sheet, so finding it shows that the
                    // tables were loaded after the download.
                    Assert.True(TestData.RunFramesUntil(600, () => null != SceneConfigProvider.Instance.GetSceneConfigById(7321)));
                    // The new version is written to the cache copy of ClientVersion.txt, while the
                    // built-in copy under app stays at 1.0.0.0.
                    Assert.Contains("Version=1.0.0.1", File.ReadAllText(Path.Combine(root, "persistent", "ResFile", "ClientVersion.txt")));
                }
                finally
                {
                    EngineLoop.Reset();
                    Application.dataPath = null;
                    Application.persistentDataPath = null;
                    TestData.ResetResPaths();
                    try { Directory.Delete(root, true); } catch (IOException) { }
                }
            }
        }

        /// <summary>
        /// A sheet zipped by a tool that writes folder entries ("Config/" before "Config/NewTable.txt") unpacks:
        /// the folder entry makes its folder and the file is written.
        /// </summary>
        [Fact]
        public void ASheetWithAFolderEntryUnpacks()
        {
            string root = Path.Combine(Path.GetTempPath(), "m2-sheet-" + Guid.NewGuid().ToString("N"));
            TestData.ResetResPaths();
            try
            {
                Application.persistentDataPath = Path.Combine(root, "persistent");
                ResSheetLoader.s_SheetDir = Path.Combine(root, "data");
                MemoryStream ms = new MemoryStream();
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    // A folder entry with no data, written before the file inside it.
                    zip.CreateEntry("Config/");
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry("Config/NewTable.txt").Open(), new UTF8Encoding(false)))
                        w.Write("Id\tName\n1\tNew\n");
                }
                // The cache folder is made first because WriteAllBytes does not create missing
                // folders.
                Directory.CreateDirectory(ResLoadHelper.GetCachedURLAbs());
                // The sheet is put where ExtractResSheet looks for a cached asset, so no download
                // is involved.
                File.WriteAllBytes(ResLoadHelper.GetFilePath(ResPathType.Cache, "sheet1.ab"), ms.ToArray());

                ResAsyncInfo info = ResSheetLoader.ExtractResSheet("sheet1.ab", true);

                Assert.False(info.IsError);
                Assert.Equal("Id\tName\n1\tNew\n", File.ReadAllText(Path.Combine(root, "data", "Config", "NewTable.txt")));
            }
            finally
            {
                Application.persistentDataPath = null;
                ResSheetLoader.s_SheetDir = string.Empty;
                TestData.ResetResPaths();
                try { Directory.Delete(root, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void ResourceRecordFindsAnAssetByItsFileNameWithExtension()
        {
            ClientResVersionProvider record = new ClientResVersionProvider();
            // Tab-separated text with a header row and one record; the trailing tab leaves
            // Dependency empty.
            Assert.True(record.CollectDataFromDBC(Encoding.UTF8.GetBytes("AssetName\tFileName\tShortName\tMD5\tSize\tDependency\nbag.ab\tBag.xml\tBag\tabc\t10\t\n")));
            // The same record is found both by the file name with its extension and by the short
            // name.
            Assert.Equal("bag.ab", record.GetDataByAssetName("Bag.xml").m_AssetBundleName);
            Assert.Equal("bag.ab", record.GetDataByAssetShortName("Bag").m_AssetBundleName);
        }
    }
}
