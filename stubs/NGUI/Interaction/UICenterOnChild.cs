// Stand-in for the NGUI plug-in (UICenterOnChild): moves the scroll view's panel so that a child sits
// in the middle of the clipped area, by a SpringPanel.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;

    UIScrollView mScrollView;
    GameObject mCenteredObject;

    public GameObject centeredObject
    {
        get { return mCenteredObject; }
    }

    public void CenterOn(Transform target)
    {
        if (mScrollView == null) mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (mScrollView == null || mScrollView.panel == null || target == null) return;
        UIPanel p = mScrollView.panel;
        Vector3[] corners = p.worldCorners;
        Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;

        Transform panelTrans = p.cachedTransform;
        mCenteredObject = target.gameObject;
        Vector3 cp = panelTrans.InverseTransformPoint(target.position);
        Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
        Vector3 localOffset = cp - cc;
        if (!mScrollView.canMoveHorizontally) localOffset.x = 0f;
        if (!mScrollView.canMoveVertically) localOffset.y = 0f;
        localOffset.z = 0f;
        SpringPanel.Begin(p.cachedGameObject, panelTrans.localPosition - localOffset, springStrength).onFinished = onFinished;
    }
}
