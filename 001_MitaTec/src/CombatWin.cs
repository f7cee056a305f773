/// <summary>
/// The window "CombatWin" after a won fight: its title plays its tween when the window comes up.
/// </summary>
public class CombatWin : UIBase
{
    public UITweener titleTween;

    public void TitleEffect()
    {
        if (null != titleTween)
        {
            titleTween.ResetToBeginning();
            titleTween.PlayForward();
        }
    }
}
