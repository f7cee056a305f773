/*
 * Records game event codes and forwards each to PRIBEVIAConnector as its numeric string, logging
 * every push. While CanPush is false, Record holds codes in a FIFO queue; once pushing is allowed,
 * the next Record sends the backlog in arrival order. UpdateDeviceInfo publishes a device-info
 * logic event and stores the channel id in UIDataCache.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MitaTec
{
    public class NormLog
    {
        /// <summary>
        /// Created once at type initialization; Instance always returns this same object.
        /// </summary>
        private static NormLog m_Instance = new NormLog();

        public string HardwareName { get; set; }
        public string Userid { get; set; }

        /// <summary>
        /// Setting this to true does not flush buffered codes by itself; the backlog is sent only
        /// on the next Record call.
        /// </summary>
        public bool CanPush;
        public int ServerId;
        private Queue<GameEventCode> m_PushQueue = new Queue<GameEventCode>();
        public string ServerName = string.Empty;
        /// <summary>
        /// 单例访问接口
        /// </summary>
        public static NormLog Instance
        {
            get
            {
                return m_Instance;
            }
        }

        public void Record(GameEventCode code)
        {
            if (CanPush)
            {
                if (m_PushQueue.Count > 0)
                {
                    // Enqueuing before draining keeps order: older buffered codes go out first,
                    // then this one.
                    m_PushQueue.Enqueue(code);
                    while (m_PushQueue.Count > 0)
                    {
                        GameEventCode qcode = m_PushQueue.Dequeue();
                        PushLog(qcode);
                    }
                }
                else
                {
                    PushLog(code);
                }
            }
            else
            {
                m_PushQueue.Enqueue(code);
            }
        }

        public void PushLog(GameEventCode code)
        {
            // The id is the enum's integer value as a decimal string, e.g. a code with value 12
            // becomes "12".
            string _eventId = Convert.ToString((int)(code));

            PRIBEVIAConnector.OnMBIGameEvent(_eventId);
            LogicForGfxThread.LogicLog("cmbi gameevent : {0}->{1}", _eventId, code);
        }


        public void UpdateDeviceInfo(string deviceid, string ip, string channelid, string system, string version)
        {
            LogicForGfxThread.PublishLogicEvent(
                "ge_device_info",
                "client",
                deviceid,
                ip,
                channelid,
                system,
                version);
            UIDataCache.Instance.m_channelid = channelid;
            LogicForGfxThread.LogicLog("current channelid {0}", channelid);
            LogicForGfxThread.LogicLog("current uidatachannelid {0}", UIDataCache.Instance.m_channelid);
        }
    }
}
