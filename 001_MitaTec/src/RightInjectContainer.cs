using UnityEngine;

/// <summary>
/// Right-hand list of the soul items (XHunItem, two levels below) to inject: the inject button is
/// usable only while one of their toggles is on.
/// </summary>
public class RightInjectContainer : MonoBehaviour
{
    public UIButton btnInject;

    public void UpdateInjectButtonState()
    {
        bool anySelected = false;
        UIToggle[] toggles = GetComponentsInChildren<UIToggle>();
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].value)
            {
                anySelected = true;
                break;
            }
        }
        if (btnInject != null)
        {
            btnInject.isEnabled = anySelected;
        }
    }
}
