/*
 * Fetches the channel config over the network in a coroutine and passes the bytes to
 * ChannelConfig.Load. Callers poll the returned ResAsyncInfo, which is marked completed on both
 * success and failure, with IsError set only on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    class ChannelConfigLoader
    {
        public static ResAsyncInfo RequestChannelConfig()
        {
            ResAsyncInfo oResAsyncInfo = new ResAsyncInfo();
            oResAsyncInfo.CurCoroutine = CoroutineProxy.Instance.StartCoroutine(RequestChannelConfigAsync(oResAsyncInfo));
            return oResAsyncInfo;
        }

        public static IEnumerator RequestChannelConfigAsync(ResAsyncInfo info)
        {
            {
                // The URL is read when the coroutine starts, so a GameConfig.Load that changes it
                // affects only requests started after that load.
                string url = GameConfig.s_ChannelConfigUrl;

                WWW www = new WWW(url);
                yield return www;

                byte[] buffer;
                Exception exception;
                if (ResSyncLoader.CheckError(www, out buffer, out exception))
                {
                    ChannelConfig.Load(url, buffer);

                    info.Completed(true);
                    www.Dispose();
                }
                else
                {
                    string sLog = "[Network]Channel config error:" + url;
                    if (null != exception)
                    {
                        sLog = sLog + exception.Message;
                    }
                    DebugHelper.Assert(false, sLog);
                    // Completed is still called so callers waiting on info stop waiting, and
                    // IsError tells them the load failed.
                    info.IsError = true;
                    info.Completed(true);
                    www.Dispose();
                }
            }
        }
    }
}
