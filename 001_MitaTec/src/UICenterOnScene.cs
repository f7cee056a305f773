using System;
using UnityEngine;
using MitaTec;

/// <summary>
/// Attaching this script to a panel having children will make the panel elastically snap to always center on the nearest child.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Center Scroll View on Child")]
public class UICenterOnScene : MonoBehaviour
{
    public float nextPageThreshold;

    public SpringPanel.OnFinished onFinished;

    private UIScrollView mScrollView;
    private GameObject mCenteredObject;

    public float springStrength = 8f;

    /// <summary>
    /// Game object presently centered by the script.
    /// </summary>

    public GameObject centeredObject { get { return mCenteredObject; } }


    void Start()
    {
        try
        {
            Recenter();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }


    void OnDragFinished()
    {
        if (enabled) Recenter();
    }


    void OnValidate()
    {
        // Kept non-negative because the drag check compares against both +threshold and
        // -threshold.
        nextPageThreshold = Mathf.Abs(nextPageThreshold);
    }


    public void Recenter()
    {
        if (mScrollView == null)
        {
            // The scroll view is looked up once and cached. Without one, the component disables
            // itself so later drags do nothing.
            mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);

            if (mScrollView == null)
            {
                Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
                enabled = false;
                return;
            }
            // Assigning these callbacks replaces any other onDragFinished handler on the scroll
            // view and its scroll bars.
            mScrollView.onDragFinished = OnDragFinished;

            if (mScrollView.horizontalScrollBar != null)
                mScrollView.horizontalScrollBar.onDragFinished = OnDragFinished;

            if (mScrollView.verticalScrollBar != null)
                mScrollView.verticalScrollBar.onDragFinished = OnDragFinished;
        }

        if (mScrollView.panel == null) return;

        // Calculate the panel's center in world coordinates
        Vector3[] corners = mScrollView.panel.worldCorners;
        // Corners 0 and 2 are opposite corners, so their midpoint is the panel center.
        Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;

        // Offset this value by the momentum
        Vector3 pos = panelCenter - mScrollView.currentMomentum * (mScrollView.momentumAmount * 0.1f);
        mScrollView.currentMomentum = Vector3.zero;

        // Find the nearest child
        float min = float.MaxValue;
        Transform closest = null;
        Transform myTrans = transform;
        int closestIndex = 0;

        for (int i = 0, imax = myTrans.childCount; i < imax; ++i)
        {
            Transform t = myTrans.GetChild(i);
            // Squared distance is enough for finding the nearest child and avoids a square root.
            float sqrDist = Vector3.SqrMagnitude(t.position - pos);

            if (sqrDist < min)
            {
                min = sqrDist;
                closest = t;
                closestIndex = i;
            }
        }

        // If the next page threshold is set, and we have dragged further
        // than the threshold, then clamp the center to the next page.
        if (nextPageThreshold > 0f && UICamera.currentTouch != null && mCenteredObject != null &&
            mCenteredObject.transform == myTrans.GetChild(closestIndex))
        {
            Vector2 totalDelta = UICamera.currentTouch.totalDelta;
            float delta = 0f;

            // Record the delta in the direction of the scroll view's movement
            switch (mScrollView.movement)
            {
                case UIScrollView.Movement.Horizontal:
                    delta = totalDelta.x;
                    break;

                case UIScrollView.Movement.Vertical:
                    delta = totalDelta.y;
                    break;

                default:
                    delta = totalDelta.magnitude;
                    break;
            }

            // If the drag exceeds the threshold, we center to the next element up or down the list.
            if (delta > nextPageThreshold)
            {
                // A positive delta steps to the previous child and a negative one to the next,
                // clamped at both ends of the list.
                if (closestIndex > 0)
                {
                    closest = myTrans.GetChild(closestIndex - 1);
                }
            }
            else if (delta < -nextPageThreshold)
            {
                if (closestIndex < myTrans.childCount - 1)
                {
                    closest = myTrans.GetChild(closestIndex + 1);
                }
            }
        }
        // Center the object
        CenterOn(closest, panelCenter);
    }


    private void CenterOn(Transform target, Vector3 panelCenter)
    {
        if (target != null && mScrollView != null && mScrollView.panel != null)
        {
            Transform panelTrans = mScrollView.panel.cachedTransform;
            mCenteredObject = target.gameObject;

            // Whenever the centered child carries a UICurrentChapter, its chapter id is passed to
            // the parent UISceneSelect.
            UICurrentChapter chapter = mCenteredObject.GetComponent<UICurrentChapter>();
            UISceneSelect sel = NGUITools.FindInParents<UISceneSelect>(gameObject);
            if(sel != null && chapter != null)
            {
                sel.SetCurrentChapter(chapter.m_ChapterId);
            }

            // Figure out the difference between the chosen child and the panel's center in local coordinates
            Vector3 cp = panelTrans.InverseTransformPoint(target.position);
            Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
            Vector3 centerOffset = cp - cc;

            // Offset shouldn't occur if blocked
            if (!mScrollView.canMoveHorizontally) { centerOffset.x = 0f; }
            if (!mScrollView.canMoveVertically) { centerOffset.y = 0f; }
            centerOffset.z = 0f;

            // Spring the panel to this calculated position
            SpringPanel.Begin(mScrollView.panel.cachedGameObject,
                panelTrans.localPosition - centerOffset, springStrength).onFinished = onFinished;
        }
        else
        {
            mCenteredObject = null;
        }
    }

    /// <summary>
    /// Center the panel on the specified target.
    /// </summary>

    public void CenterOn(Transform target)
    {
        // Does nothing until Recenter has found the scroll view.
        if (mScrollView != null && mScrollView.panel != null)
        {
            Vector3[] corners = mScrollView.panel.worldCorners;
            Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;

            CenterOn(target, panelCenter);
        }
    }
}
