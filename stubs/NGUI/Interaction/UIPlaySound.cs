// Stand-in for the NGUI plug-in (UIPlaySound): plays its clip when its object is clicked.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    public AudioClip audioClip;
    public float volume = 1f;
    public float pitch = 1f;

    void OnClick()
    {
        if (enabled) NGUITools.PlaySound(audioClip, volume, pitch);
    }
}
