/*
 * On awake, sets every child AudioSource's enabled flag to the global sound-effect setting and,
 * when that setting is off, stops any source still playing.
 */
using System;
using MitaTec;
using UnityEngine;

public class AudioEnableControl : UIBase
{
    protected override void AwakeImpl()
    {
        try
        {
            AudioSource[] audioSources = transform.GetComponentsInChildren<AudioSource>();
            for (int i = 0; i < audioSources.Length; i++ )
            {
                audioSources[i].enabled = GlobalVariables.Instance.IsSoundEffectOpen;
                if (!GlobalVariables.Instance.IsSoundEffectOpen && audioSources[i].isPlaying)
                {
                    audioSources[i].Stop();
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged with its stack trace and not rethrown.
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
