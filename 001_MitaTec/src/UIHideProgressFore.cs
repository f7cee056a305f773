/*
 * Hides the fore object while the progress bar's value is zero or below and shows it otherwise.
 * Nothing happens until both progress and fore are assigned.
 */
using UnityEngine;
using MitaTec;

public class UIHideProgressFore : UIBase
{
    public UIProgressBar progress;
    public GameObject fore; 

    public void OnValueChange()
    {
        if (progress != null && fore != null)
        {
            if (progress.value <= 0f)
            {
                NGUITools.SetActive( fore.gameObject,false);
            }
            else
            {
                NGUITools.SetActive(fore.gameObject, true);
            }
        }
    }

}
