/*
 * Holds a level label whose text callers set through SetLblLv; the start and update hooks do
 * nothing.
 */
using UnityEngine;

public class JieSuoDa : UIBase
{
    public float finishiTime;
    public UILabel lblLv;

    protected override void StartImpl()
    {
        
    }

    protected override void UpdateImpl()
    {
        
    }

    internal void SetLblLv(string txt)
    {
        if (lblLv != null)
        {
            lblLv.text = txt;
        }
    }
}
