// Stand-in for the NGUI plug-in (UISlider): a progress bar the player can drag; the value is kept as set.
using UnityEngine;

public class UISlider : UIProgressBar
{
}
