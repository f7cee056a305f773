/*
 * Holds static app, group, channel and URL settings. The defaults are built from
 * PathManager.CDNUrl when the type initialises, and Load replaces all six with values from the
 * Config section of an ini buffer.
 */
using System;
using UnityEngine;

namespace MitaTec
{
    class GameConfig
    {
        public static string s_AppName = "df";
        public static string s_GroupName = "dev";
        public static string s_ChannelName = "orange";

        public static string s_NoticeConfigUrl = PathManager.CDNUrl + "/dev/Notice.txt";
        public static string s_ServerListUrl = PathManager.CDNUrl + "/dev/ServerConfig.txt";
        public static string s_ChannelConfigUrl = PathManager.CDNUrl + "/dev/ChannelConfig_ios_orange.txt";

        public static void Load(string iniFile, byte[] buffer)
        {
            ConfigFile oFile = new ConfigFile(iniFile, buffer);

            s_AppName = oFile.GetSetting("Config", "AppName");
            s_GroupName = oFile.GetSetting("Config", "GroupName");
            s_ChannelName = oFile.GetSetting("Config", "ChannelName");

            s_NoticeConfigUrl = oFile.GetSetting("Config", "NoticeConfigUrl");
            s_ServerListUrl = oFile.GetSetting("Config", "ServerListUrl");
            s_ChannelConfigUrl = oFile.GetSetting("Config", "ChannelConfigUrl");
        }

        public static bool IsChannelRalvilor()
        {
            // This is a case-sensitive substring test on the channel name. "orange" gives false,
            // while any name containing "hk" or "tw" gives true.
            return s_ChannelName.Contains("hk") || s_ChannelName.Contains("tw");
        }
    }
}
