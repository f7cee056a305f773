using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The entrance buttons of the main city window ("MainCityUI"), like the button panel's: a button
/// named "Entrance-X" opens the window X; unlockList holds the names of the buttons unlocked.
/// </summary>
public class UIEntrancePanel : UIBase
{
    public UIButton[] buttons;
    public List<string> unlockList = new List<string>();

    public void OnButtonClick(GameObject go)
    {
        if (null == go)
        {
            return;
        }
        string windowName = go.name.StartsWith(c_Prefix) ? go.name.Substring(c_Prefix.Length) : go.name;
        UIManager.Instance.ShowWindowByName(windowName);
    }

    public UIButton GetBtnGameObject(string name)
    {
        if (null == buttons)
        {
            return null;
        }
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null && buttons[i].name == name)
            {
                return buttons[i];
            }
        }
        return null;
    }

    private const string c_Prefix = "Entrance-";
}
