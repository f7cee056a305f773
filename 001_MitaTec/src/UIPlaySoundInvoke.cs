/*
 * Plays the assigned audio clip through NGUI with the configured volume and pitch when the
 * component starts, either at once or after delay seconds.
 */
using System;
using UnityEngine;
using MitaTec;  

public class UIPlaySoundInvoke : UIBase
{
    public AudioClip audioClip;
    public float delay;
    [Range(0f, 1f)]
    public float volume = 1f;
    [Range(0f, 2f)]
    public float pitch = 1f;

    protected override void StartImpl()
    {
        if (delay > 0f)
        {
            // Invoke looks up Play by its name, so renaming Play breaks the delayed path.
            Invoke("Play", delay);
        }
        else
        {
            Play();
        }
    }

    public void Play()
    {
        NGUITools.PlaySound(audioClip, volume, pitch);
    }
}
