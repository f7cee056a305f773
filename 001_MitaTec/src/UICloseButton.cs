/*
 * Hides the window named by HideWindowName through the UIManager singleton when OnClick runs.
 */
using UnityEngine;
using MitaTec;

public class UICloseButton : UIBase
{

    public string HideWindowName;

    /// 初始化
    protected override void StartImpl() { }

    /// 更新
    protected override void UpdateImpl() { 

    }

    void OnClick()
    {
        UIManager.Instance.HideWindowByName(HideWindowName);
    }


}
