// Stand-in for the TalkingData game analytics SDK: it sends nothing; the channel strings the game reports are kept in memory.
using System.Collections.Generic;

public static class TalkDataGameSDK
{
    public static readonly List<string> ChannelStrings = new List<string>();

    public static void SetChannelString(string channel)
    {
        lock (ChannelStrings)
            ChannelStrings.Add(channel);
        UnityEngine.Debug.Log("TalkDataGameSDK.SetChannelString " + channel);
    }
}
