/*
 * Parses a downloaded ini buffer into two static settings from its Config section. Trimming and
 * lowercasing turn " True " into "true" before bool.Parse, which throws on any other text.
 */
using System;
using UnityEngine;

namespace MitaTec
{
    class ChannelConfig
    {
        public static bool s_IsShowConformTip = false;
        public static string s_ForceDownloadUrl = string.Empty;

        public static void Load(string iniFile, byte[] buffer)
        {
            ConfigFile oFile = new ConfigFile(iniFile, buffer);

            s_IsShowConformTip = bool.Parse(oFile.GetSetting("Config", "IsShowConformTip").Trim().ToLower());
            s_ForceDownloadUrl = oFile.GetSetting("Config", "ForceDownloadUrl");
        }
    }
}
