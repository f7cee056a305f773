/*
 * Downloads the server-list text with one fallback. If GameConfig.s_ServerListUrl fails, it
 * retries once on PathManager.AlterCDNUrl and reports the outcome of each attempt through
 * TalkDataGameSDK.SetChannelString. The returned ResAsyncInfo is completed once either attempt
 * succeeds or both fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    class ServerConfigLoader
    {
        public static ResAsyncInfo RequestServerList()
        {
            ResAsyncInfo oResAsyncInfo = new ResAsyncInfo();
            oResAsyncInfo.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(RequestServerListAsync(oResAsyncInfo));
            return oResAsyncInfo;
        }

        public static IEnumerator RequestServerListAsync(ResAsyncInfo info)
        {
            {
                string url = GameConfig.s_ServerListUrl;

                WWW www = new WWW(url);
                yield return www;

                byte[] buffer;
                Exception exception;
                string text;

                if (ResSyncLoader.CheckError(www, out text, out buffer, out exception))
                {
                    TalkDataGameSDK.SetChannelString("ChannelLoadServerInfoSucess");
                }
                else
                {
                    TalkDataGameSDK.SetChannelString("ChannelLoadServerInfoFailed");
                    // This keeps the primary URL so the final assertion can name it, while the
                    // exception it reports comes from the fallback attempt.
                    string oldUrl = url;
                    //尝试使用其他个备用cdn
                    url = PathManager.AlterCDNUrl + "/" + PathManager.UrlServerConfigledFileName + ".txt";
                    www = new WWW(url);
                    yield return www;
                    if (ResSyncLoader.CheckError(www, out text, out buffer, out exception))
                    {
                        TalkDataGameSDK.SetChannelString("ChannelLoadServerInfoSucess");
                    }
                    else
                    {
                        TalkDataGameSDK.SetChannelString("ChannelLoadServerInfoFailed");
                        DebugHelper.Assert(false, "[Network]Server info error:{0},{1}", oldUrl, exception.Message);
                        info.Completed(true);
                        www.Dispose();
                        // yield break skips the code below, so s_NoticeContent keeps its previous
                        // value when both attempts fail.
                        yield break;
                    }
                }
                // This is reached after either attempt succeeds, and the text of whichever one
                // worked replaces s_NoticeContent.
                GameConfigLoader.s_NoticeContent = text;
                info.Completed(true);
                www.Dispose();
            }
        }
    }
}
