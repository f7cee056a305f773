/*
 * Anchors the Sky widget to a target object, taking the four anchor values from a guide config
 * entry; the Awake, Start and Update hooks do nothing.
 */
using MitaTec;

using UnityEngine;

public class ForceGuide : UIBase
{
    public GameObject Sky;

    public ForceGuide()
    {
    }

    protected override void AwakeImpl()
    {
    }

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    public void CopyGameObjectRect(GameObject go, NewbieGuideConfig ngc)
    {
        if (go != null && ngc != null && Sky != null)
        {
            UIWidget uiw = Sky.GetComponent<UIWidget>();
            if (uiw != null)
            {
                // Values go in left, bottom, right, top order; if the target, the config, Sky or
                // its UIWidget is missing, nothing changes.
                uiw.SetAnchor(go, ngc.m_AnchorLeft, ngc.m_AnchorBottom, ngc.m_AnchorRight, ngc.m_AnchorTop);
            }
        }
    }
}
