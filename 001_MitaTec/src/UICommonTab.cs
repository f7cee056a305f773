/*
 * Works as a tab switch: clicking, or calling SetThisButtonClicked from code, activates every
 * object in actives and then deactivates every object in deactives.
 */
using UnityEngine;
using System.Collections.Generic; 
public class UICommonTab : UIBase
{
    public List<GameObject> actives;
    public List<GameObject> deactives;

    /// 初始化
    protected override void StartImpl()
    {
     
    }

    /// 更新
    protected override void UpdateImpl()
    {

    }


    void OnClick()
    {
        ShowGameobject(actives, true);
        // Deactivation runs second, so an object listed in both lists ends up hidden.
        ShowGameobject(deactives, false);
    }

    void ShowGameobject(List<GameObject> objs, bool visible)
    {
        // A null list is skipped, so either list may be left unassigned.
        if (objs != null)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                NGUITools.SetActive(objs[i], visible);
            }
        }
    }


    public void SetThisButtonClicked()
    {
        OnClick();
    }

}
