/*
 * Lets the player drag a window larger than the screen while keeping its world position inside a
 * rectangle derived from how far its widget overhangs the screen. The rectangle is computed once,
 * in StartImpl or in the first DoCenterChild, whichever runs first. DoCenterChild moves the window
 * so that a child registered in UIChildMgr comes to the window's former position.
 * GotoAnotherChapter tweens toward a target's "center" child while swapping which chapter is
 * active.
 */
using UnityEngine;

[RequireComponent(typeof(UIChildMgr))]
public class UIDragWindow : UIBase
{

    /// <summary>
    /// World-space corners bounding the positions the window's transform may take.
    /// </summary>
    private class UIRectArea
    {
        public Vector3 TopRight = new Vector3();
        public Vector3 LeftBottom = new Vector3();
    }

    private UIChildMgr m_ChildMgr;
    private UIRectArea m_MovingRectangle = new UIRectArea();
    private Transform m_Trans;
    private bool m_HasInitMovingRect = false;
    /// <summary>
    /// World position captured in AwakeImpl right after localPosition is zeroed. GetTargetLocalPos
    /// measures from this point rather than from the current position.
    /// </summary>
    private Vector3 m_TransWorldPos3d = new Vector3();

    protected override void AwakeImpl()
    {
        m_ChildMgr = this.gameObject.GetComponent<UIChildMgr>();
        m_Trans = this.transform;
        m_Trans.localPosition = Vector3.zero;
        m_TransWorldPos3d = m_Trans.position;
    }

    protected override void StartImpl()
    {
        if (!m_HasInitMovingRect)
        {
            CalMovingRectangle();
            m_HasInitMovingRect = true;
        }
    }

    internal void DoCenterChild(int id)
    {
        if (!m_HasInitMovingRect)
        {
            CalMovingRectangle();
            m_HasInitMovingRect = true;
        }

        Transform tempTrans = GetCenterTrans(id);
        if (null == tempTrans)
        {
            return;
        }

        // Worked example: a window at x 0 with a range from -2 to 2 gives maxamnt_x 2 and
        // minamnt_x -2, so an offset of 3 is clamped to 2 and the window ends at -2.
        float x, y;
        x = tempTrans.position.x - m_Trans.position.x;   //x:当前chapter的tm-dw中心在x方向上超出重心的距离.
        float maxamnt_x = m_MovingRectangle.TopRight.x - m_Trans.position.x;                                     //maxamnt_x: 移动范围的右上角顶点在x方向上超出重心的距离, 它等于移动范围在x方向上超出重心的最大距离.
        float minamnt_x = m_MovingRectangle.LeftBottom.x - m_Trans.position.x;
        x = Mathf.Clamp(x, -maxamnt_x, -minamnt_x);      //控制max , min不超过 ...
        y = tempTrans.position.y - m_Trans.position.y;
        float maxamnt_y = m_MovingRectangle.TopRight.y - m_Trans.position.y;
        float minamnt_y = m_MovingRectangle.LeftBottom.y - m_Trans.position.y;
        y = Mathf.Clamp(y, -maxamnt_y, -minamnt_y);
        // Shifting by the offset moves the child onto the window's old position. Each axis is
        // limited so the window stays between LeftBottom and TopRight.
        m_Trans.position -= new Vector3(x, y, 0);
    }

    private Transform GetCenterTrans(int id)
    {
        if (null != m_ChildMgr)
        {
            return m_ChildMgr.GetChildTransform(id);
        }
        return null;
    }

    /// <summary>
    /// The drag delta is added to localPosition, then each axis is undone separately if it carried
    /// the world position outside the rectangle. The window can therefore still slide along an edge
    /// it has reached.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
	    if (m_Trans != null)
        {
		    m_Trans.localPosition += new Vector3(delta.x, delta.y);

		    if((m_Trans.position.x < m_MovingRectangle.LeftBottom.x)
			    || (m_Trans.position.x > m_MovingRectangle.TopRight.x))
		    {
			    m_Trans.localPosition -= new Vector3(delta.x, 0f, 0f);
		    }
		    if((m_Trans.position.y < m_MovingRectangle.LeftBottom.y)
			    ||(m_Trans.position.y > m_MovingRectangle.TopRight.y))
		    {
			    m_Trans.localPosition -= new Vector3(0f, delta.y, 0f);
		    }
	    }
    }


    void CalMovingRectangle()
    {
	    if(m_Trans != null)
	    {
		    UIWidget widget = m_Trans.GetComponent<UIWidget>();
		    if(null != widget)
		    {
			    UIRoot root = NGUITools.FindInParents<UIRoot>(this.gameObject);
			    float scale = 1;
			    if(root != null)
			    {
				    // The scale converts the root's virtual pixels to screen pixels; an
				    // activeHeight of 768 on a 1536-pixel-high screen gives 2.
				    scale = (float)Screen.height / (float)root.activeHeight;
			    }

			    // Half of how far the scaled widget exceeds the screen on each axis. A 2000-wide
			    // widget at scale 1 on a 1366-wide screen gives 317.
			    int Yscreen =(int)((widget.height * scale - Screen.height) / 2);
			    int Xscreen = (int)((widget.width * scale - Screen.width) / 2);

			    // The rectangle is set only when the widget exceeds the screen on both axes.
			    // Otherwise it keeps its earlier corners, which are zero until first set.
			    if((Xscreen > 0) && (Yscreen > 0))
			    {
				    // activeHeight(768) = "Screen .height"(768) / Root.Transform.Scale(1f)
				    // activeWidth(1366) = "Screen.width"(1366) / Root.Transform.Scale(1f)
				    // When Root.TransformScale(1f) , UICamera.mainCamera.ScreenToWorldPoint(new Vector3(pos.x, pos.y, pos.z)) ==  new Vector3(pos.x / 128, pos.y / 128, pos.z  / 128);
				    Vector2 center = new Vector2(Screen.width / 2, Screen.height / 2);

				    Vector2 leftBottom = new Vector2(center.x - Xscreen,center.y - Yscreen);
                    // The corners are the screen center plus or minus the overhang, turned into
                    // world points through the UI camera.
                    m_MovingRectangle.LeftBottom = UICamera.mainCamera.ScreenToWorldPoint(new Vector3(leftBottom.x, leftBottom.y, 0f));

				    Vector2 topRight = new Vector2(center.x + Xscreen, center.y + Yscreen);
                    m_MovingRectangle.TopRight = UICamera.mainCamera.ScreenToWorldPoint(new Vector3(topRight.x, topRight.y, 0f));
			    }
		    }
	    }
    }

    public void GotoAnotherChapter(Transform current, Transform target)
    {
	    if(null != m_Trans)
	    {
		    Vector3 beginPos = m_Trans.transform.localPosition;
		    Vector3 endPos= beginPos;
		    if(GetTargetLocalPos(target, ref endPos))
		    {
			    // The tween animates localPosition over 0.3 seconds, while the chapter swap below
			    // takes effect immediately.
			    TweenPosition tweenPos = UITweener.Begin<TweenPosition>(this.gameObject, 0.3f);
			    if(null != tweenPos)
			    {
				    tweenPos.from = beginPos;
				    tweenPos.to = endPos;
			    }
			    NGUITools.SetActive(current.gameObject, false);
			    NGUITools.SetActive(target.gameObject, true);
		    }
	    }
    }

    private bool GetTargetLocalPos(Transform target, ref Vector3 localPos)
    {
	    if(null != target)
	    {
		    Transform FocusTrans = target.Find("center");

		    float x, y;
            x = FocusTrans.position.x - m_TransWorldPos3d.x;
            float maxamnt_x = m_MovingRectangle.TopRight.x - m_TransWorldPos3d.x;
		    // Both signs are limited by the TopRight distance alone, so the range is treated as
		    // symmetric around the awake position.
		    if(Mathf.Abs(x) > Mathf.Abs(maxamnt_x))
		    {
			    x = (x > 0) ? maxamnt_x : (-maxamnt_x);
		    }

			y = FocusTrans.position.y - m_TransWorldPos3d.y;
            float maxamnt_y = m_MovingRectangle.TopRight.y - m_TransWorldPos3d.y;
		    if(Mathf.Abs(y) > Mathf.Abs(maxamnt_y))
		    {
			    y = (y > 0) ? maxamnt_y : (-maxamnt_y);
		    }

            Vector3 resultPos = m_TransWorldPos3d - new Vector3(x, y, 0);
            // Converted to the parent's local space because the tween works in local coordinates.
            localPos = m_Trans.parent.InverseTransformPoint(resultPos);

		    return true;
	    }
	    return false;
    }

}
