/*
 * Fixed file names, cache path prefixes, format strings and loading limits for resource updating,
 * gathered as static members of one class with no methods. All are constants except the separator
 * array and the coroutine limit, which can be changed at run time.
 */
using System;
using UnityEngine;

namespace MitaTec
{
    //更新客户端世界中的固定文件名
    public class ResUpdateConfig
    {
        public static string[] s_ConfigSplit = new string[] { ";", "|" };//解析服务器语句的分隔符

        public const string s_ClientVersionFile = "ClientVersion.txt";
        public const string s_ServerVersionFile = "ServerVersion.txt";

        public const string s_ResVersionZip = "ResVersion.ab";
        public const string s_ResVersionFile = "ResVersion_ab.txt";

        /// <summary>
        /// string.Format fills {0}; an index of 3 gives "sheet3.ab".
        /// </summary>
        public const string s_ResSheetZipFormat = "sheet{0}.ab";
        public const string s_ResSheetZipName =  "sheet";



        public const string s_ResVersionClientFile = "ClientResVersion_ab.txt";
        /// <summary>
        /// Six tab-separated fields, in the same order as the header below.
        /// </summary>
        public const string s_ResVersionClientFormat = "{0}\t{1}\t{2}\t{3}\t{4}\t{5}";
        public const string s_ResVersionClientHeader = "AssetName\tFileName\tShortName\tMD5\tSize\tDependency";

        public const string s_ResBuildInPath = "ResFile/";
        public const string s_ResCachePath = "ResFile/";

        public const string s_ResSheetFile = "sheet.txt";
        public const string s_ResSheetCachePath = "DataFile/";

        public const string s_ResPackageFile = "ResPackage_ab.txt";

        /// <summary>
        /// Same value as s_ResVersionFile.
        /// </summary>
        public const string s_ResInnerFile = "ResVersion_ab.txt";

        /// <summary>
        /// Version parts 1, 2, 3 with tag "a" give "Version:1.2.3 (a)".
        /// </summary>
        public const string s_VersionInfoFormat = "Version:{0}.{1}.{2} ({3})";

        public const int s_ReconnectSkipNumMax = 3;//重连时跳过播放登陆成功的次数

        public const string s_LoadSceneName = "Loading";//加载场景的名称

        public const int s_PreloadFrameNumMax = 10;//预加载资源的最大帧数

        public static int s_AsyncCoroutineMax = 2;//异步加载时最大并发

    }

}
