/*
 * Loads configuration in two steps. LoadGameConfig reads GameConfig.txt from streaming assets into
 * GameConfig, and RequestGameConfig downloads the notice text from GameConfig.s_NoticeConfigUrl
 * into s_NoticeContent. Running LoadGameConfig first lets the notice request use the URL from the
 * file instead of the built-in default. The request returns a ResAsyncInfo that is completed
 * whether the download succeeds or fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    class GameConfigLoader
    {
        /// <summary>
        /// ServerConfigLoader also writes into this field, so whichever request finishes last
        /// leaves its text here.
        /// </summary>
        public static string s_NoticeContent = string.Empty;
        const string s_GameConfigFile = "GameConfig.txt";

        public static ResAsyncInfo RequestGameConfig()
        {
            ResAsyncInfo oResAsyncInfo = new ResAsyncInfo();
            oResAsyncInfo.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(RequestGameConfigAsync(oResAsyncInfo));
            return oResAsyncInfo;
        }

        /// <summary>
        /// 读包内的GameConfig（ini），把地址与渠道设进GameConfig；没有这个文件时保持默认值。
        /// </summary>
        public static IEnumerator LoadGameConfig()
        {
            string url = "file://" + Application.streamingAssetsPath + "/" + s_GameConfigFile;
            WWW www = new WWW(url);
            yield return www;

            byte[] buffer;
            Exception exception;
            if (ResSyncLoader.CheckError(www, out buffer, out exception))
            {
                GameConfig.Load(url, buffer);
            }
            else
            {
                LogSystem.Warn("GameConfig not loaded:{0} {1}", url, exception.Message);
            }
            // The www is disposed on both paths, after its bytes have been handed over or the
            // failure has been logged.
            www.Dispose();
        }

        static IEnumerator RequestGameConfigAsync(ResAsyncInfo info)
        {
            {
                string url = GameConfig.s_NoticeConfigUrl;
                WWW www = new WWW(url);
                yield return www;

                byte[] buffer;
                Exception exception;
                // On success the bytes are decoded to text before info is marked
                // completed.
                if (ResSyncLoader.CheckError(www, out buffer, out exception))
                {
                    GameConfigLoader.s_NoticeContent = ResSyncLoader.GetString(buffer);
                    info.Completed(true);
                    www.Dispose();
                }
                else
                {
                    string sLog = "[Network]GameConfig error:" + url;
                    if (null != exception)
                    {
                        sLog = sLog + exception.Message;
                    }
                    DebugHelper.Assert(false, sLog);
                    info.IsError = true;
                    info.Completed(true);
                    www.Dispose();
                }
            }
        }
    }
}
