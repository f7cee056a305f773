/*
 * Scrolls the parent UIScrollView just far enough that a target transform, padded by an offset,
 * lies inside the panel's visible area. The public CenterOn turns a local offset into a world
 * distance. The float overload finds the scroll view on first use, and the corner overload
 * computes the shift and springs the panel there.
 */
using UnityEngine;

public class NGUIMoveScrollViewChild : MonoBehaviour
{
    UIScrollView mScrollView;
    Transform panelTrans;

	void Start ()
	{}

    void OnDragFinished()
    {}

    void CenterOn(Transform target, Vector3[] worldCorners, float offset)
    {
        if (null == mScrollView) return;
        if (worldCorners.Length < 4) return;

        // In NGUI's corner order (bottom-left, top-left, top-right, bottom-right), middle is the
        // midpoint of the top edge and bottom is the midpoint of the bottom edge.
        Vector3 middle = (worldCorners[1] + worldCorners[2]) / 2f;
        Vector3 bottom = (worldCorners[0] + worldCorners[3]) / 2f;

        Vector3 v0 = new Vector3(0,0,0);
        if (target.position.y - offset < bottom.y)
        {
            Vector3 v1 = mScrollView.transform.InverseTransformPoint(new Vector3(target.position.x, target.position.y - offset, target.position.z));
            Vector3 v2 = mScrollView.transform.InverseTransformPoint(bottom);
            // The difference is taken in scroll-view local space. If the padded point sits 40
            // units below the bottom edge, v0.y is -40 and the panel is sprung up by 40.
            v0 = v1 - v2;
        }
        else if (target.position.y + offset > middle.y)
        {  
            Vector3 v1 = mScrollView.transform.InverseTransformPoint(new Vector3(target.position.x, target.position.y + offset, target.position.z));
            Vector3 v2 = mScrollView.transform.InverseTransformPoint(middle);
            v0 = v1 - v2;
        }

        // When the target already fits, v0 stays zero and the spring targets the current position,
        // so nothing moves.
        SpringPanel.Begin(mScrollView.panel.cachedGameObject,
            mScrollView.panel.cachedTransform.localPosition - (v0), 18f);
    }

    void CenterOn(Transform target, float offset)
    {
        if (mScrollView == null)
        {
            // The scroll view is found once and cached; if there is none, the component disables
            // itself.
            mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);

            if (mScrollView == null)
            {
                Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
                enabled = false;
                return;
            }
            // These assignments replace any drag-finished callback already set on the scroll view
            // and its bars.
            mScrollView.onDragFinished = OnDragFinished;

            if (mScrollView.horizontalScrollBar != null)
            {
                mScrollView.horizontalScrollBar.onDragFinished = OnDragFinished;
            }

            if (mScrollView.verticalScrollBar != null)
            {
                mScrollView.verticalScrollBar.onDragFinished = OnDragFinished;
            }
        }
        if (mScrollView.panel == null) return;
         

        Vector3[] v = mScrollView.panel.worldCorners;
        CenterOn(target, v, offset);
    }

    public void CenterOn(Transform target, int localOffset)
    {
        if ((null == target) || (null == target.parent))
            return;

        Vector3 localPos = new Vector3(target.localPosition.x,
                      target.localPosition.y + localOffset,
                      target.localPosition.z);
        // Converts the local offset into a world distance along y. With a parent scale of 0.01, a
        // localOffset of 50 gives 0.5, and the absolute value makes a negative offset act the same
        // as a positive one.
        Vector3 offset = target.parent.TransformPoint(localPos);
        float y = Mathf.Abs(offset.y - target.position.y);

        CenterOn(target, y);
    }

}
