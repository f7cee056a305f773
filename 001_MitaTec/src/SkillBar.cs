using UnityEngine;
using MitaTec;

/// <summary>
/// The battle skill bar. Screens that follow a skill press (the combo-step display, the beginner
/// guide) hook the static handlers; a skill button's press listener reports its release here.
/// </summary>
public class SkillBar : UIBase
{
    /// <summary>
    /// Raised when a skill button is let go, so a charge shown for a held skill stops.
    /// </summary>
    public static MyAction OnButtonPressUpHandler;

    /// <summary>
    /// Press listener of a skill button: only the release (press == false) is reported.
    /// </summary>
    public void OnSkillButtonPress(GameObject go, bool press)
    {
        if (press)
        {
            return;
        }
        if (null != OnButtonPressUpHandler)
        {
            OnButtonPressUpHandler();
        }
    }
}
