/*
 * Lays out the active children of this GameObject on a grid with steps of cellWidth by cellHeight,
 * and can animate them into place. Reposition walks the children, sorted by name when sorted is
 * set, and advances two counters x and y for each child. It either places each child directly or
 * passes it to addTweenMove, which starts the child offset by cellGap and tweens it into its cell;
 * children placed directly can instead fade and scale in through AddAlphaScaleMotion. The
 * component stays disabled apart from single frames: Start lays out once, and setting
 * repositionNow flags mReposition and re-enables the component so the next Update lays out again.
 * After each layout, the nearest UIScrollView above this object refreshes its scrollbars.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Simple grid that can be used to layout child objects.
/// </summary>

[System.Serializable]
public class AddCellTween
{
	/// <summary>
	/// When true, Reposition hands every child to addTweenMove instead of setting its position
	/// directly, and the alpha/scale motion is then skipped.
	/// </summary>
	public bool isAddTween;
	public float durationForUpwards = 0.5f;
	public AnimationCurve curveForUpwards;
	/// <summary>
	/// Distance in local units between a sliding child's starting point and the grid. It is
	/// multiplied by (x + 1), so later cells start further out; with 450, x = 2 starts 1350 away.
	/// </summary>
	public int cellGap = 450;
	/// <summary>
	/// When true, children with x == 0 start one cellGap away on the opposite side from the others.
	/// </summary>
	public bool isFirstReverse;
}

[System.Serializable]
public class AddAlphaScaleTween
{
	public bool isAlphaScaleTween;
	public float durationForScale = 0.3f;
	public float durationForAlpha = 0.3f;
	public AnimationCurve curveForScale;
	public AnimationCurve curveForAlpha;
	/// <summary>
	/// Scale each child is reset to before it grows back to Vector3.one.
	/// </summary>
	public Vector3 cellInitScale = new Vector3(0.1f,0.1f,0.1f);
	/// <summary>
	/// Added once for each step of y to the start delay of both tweens.
	/// </summary>
	public float nextCellStartDelay = 0.1f;
	/// <summary>
	/// Added once for each step of x to the start delay of both tweens.
	/// </summary>
	public float nextLineStartDelay = 0.3f;
}

[AddComponentMenu("MGUI/MUIGrid")]
public class MUIGrid : UIWidgetContainer
{
	/// <summary>
	/// When above zero, x wraps to 0 after this many children and y advances. It takes priority
	/// over maxPerCol.
	/// </summary>
	public int maxPerLine = 0;
	/// <summary>
	/// Used only when maxPerLine is 0: y wraps after this many children and x advances. With both
	/// at 0, x keeps growing and y stays 0.
	/// </summary>
	public int maxPerCol = 0;

	public enum Movement
	{
		HorizontalRight,        //水平向右排列
		HorizontalBottom,       //水平向下排列
		VerticalRight,          //垂直向右排列
		VerticalLeft,           //垂直向左排列
		VerticalBottom,         //当前版本的逻辑垂直向下排列
	}

	#region From MUIGrid
	/// <summary>
	/// The two Horizontal values place a child at (cellWidth * x, -cellHeight * y). The Vertical
	/// values swap the counters to (cellWidth * y, -cellHeight * x), so x walks down a column.
	/// </summary>
	public Movement movement = Movement.HorizontalRight;

	/// <summary>
	/// Cell width, in pixels.
	/// </summary>
	public float cellWidth = 200f;
	
	/// <summary>
	/// Cell height, in pixels.
	/// </summary>
	
	public float cellHeight = 200f;
	
	/// <summary>
	/// Whether child objects will be re-sorted alphabetically before being arranged.
	/// </summary>
	
	public bool sorted = false;
	#endregion

	/// <summary>
	/// Whether the grid will hide inactive transforms when arranging children.
	/// </summary>
	
	public bool hideInactive = true;

	/// <summary>
	/// If you set this to 'true' the grid will be repositioned on the next Update().
	/// </summary>
	
	public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    /// <summary>
    /// 新出现的替有入场动效
    /// </summary>
	public AddCellTween addCellTweenInfo;

    /// <summary>
    /// 替有的放大缩小动效
    /// </summary>
	public AddAlphaScaleTween addAlphaScaleTweenInfo;

	/// <summary>
	/// Set in Start. Until it is set, Reposition during play only records a pending request.
	/// </summary>
	bool mStarted = false;
	/// <summary>
	/// Pending-layout flag that Update consumes.
	/// </summary>
	bool mReposition = false;

	#region From MUIGrid
	/// <summary>
	/// Performs the first layout once Unity starts the component, including any request deferred
	/// before start.
	/// </summary>
	void Start()
	{
        mStarted = true;
        Reposition();
        enabled = false;        // 只在出现进行一帧的 move
	}

	/// <summary>
	/// Runs only on frames after repositionNow re-enables the component, then turns the component
	/// off again.
	/// </summary>
	void Update()
	{
		if (mReposition) Reposition();
        enabled = false;        // 只在出现进行一帧的 move
    }

	/// <summary>
	/// Culture-sensitive string.Compare on the transform names; used to order children when sorted
	/// is set.
	/// </summary>
	static public int SortByName (Transform a, Transform b) { return string.Compare(a.name, b.name); }

	/// <summary>
	/// Recalculate the position of all elements within the grid, sorting them alphabetically if necessary.
	/// </summary>
	[ContextMenu("Execute")]
	public void Reposition ()
	{
        // In play mode, a call made before Start is only recorded and runs later. In the editor,
        // through the context menu, it runs at once.
        if (Application.isPlaying && !mStarted)
		{
			mReposition = true;
			return;
		}

		mReposition = false;
        Transform myTrans = transform;

        int x = 0;
		int y = 0;

		if(sorted)
		{
            List<Transform> list = new List<Transform>();

			for (int i = 0; i < myTrans.childCount; ++i)
			{
				Transform t = myTrans.GetChild(i);
				if (t && (!hideInactive || NGUITools.GetActive(t.gameObject)))
				{
					list.Add(t);
				}
			}

			// Children are gathered into the list first, so that sorting affects only the visiting
			// order and not the transform hierarchy.
			list.Sort(SortByName);

            for (int i = 0, imax = list.Count; i < imax; ++i)
			{
                Transform t = list[i];
                if (hideInactive && !NGUITools.GetActive(t.gameObject)) continue;

                float depth = t.localPosition.z;
                if (addCellTweenInfo.isAddTween)
                {
                    addTweenMove(t, x, y, depth);
                }
                else
                {
			        // Target cell for a child placed directly. For example, HorizontalRight with x
			        // = 1, y = 2 and 200-unit cells gives (200, -400, depth). The z value is kept
			        // from the child's current position.
			        Vector3 pos = movement != Movement.HorizontalRight && movement != Movement.HorizontalBottom ? new Vector3(cellWidth * y, -cellHeight * x, depth) : new Vector3(cellWidth * x, -cellHeight * y, depth);
                    t.localPosition = pos;
                    if (addAlphaScaleTweenInfo.isAlphaScaleTween)
                    {
                        AddAlphaScaleMotion(t, x, y, depth);
                    }
                }
                // Counters advance only for children that were positioned, so skipped inactive
                // children leave no gap.
                if (maxPerLine > 0) // if option filled, work line arrangement by priority
                {
                    if (++x >= maxPerLine && maxPerLine > 0)
                    {
                        x = 0;
                        ++y;
                    }
                }
                else if (maxPerCol > 0) // else if col option filled, work col
                {
                    if (++y >= maxPerCol && maxPerCol > 0)
                    {
                        y = 0;
                        ++x;
                    }
                }
                else // else just keep doing lines (default)
                {
                    if (++x >= maxPerLine && maxPerLine > 0)
                    {
                        x = 0;
                        ++y;
                    }
                }
			}
		}
		else
		{
            for (int i = 0; i < myTrans.childCount; ++i)
            {
                Transform t = myTrans.GetChild(i);
                // Inactive children are skipped only when hideInactive is true; otherwise they
                // take a cell like any other child.
                if (hideInactive && !NGUITools.GetActive(t.gameObject)) continue;

                float depth = t.localPosition.z;
                if (addCellTweenInfo.isAddTween)
                {
                    addTweenMove(t, x, y, depth);
                }
                else
                {
			        Vector3 pos = movement != Movement.HorizontalRight && movement != Movement.HorizontalBottom ? new Vector3(cellWidth * y, -cellHeight * x, depth) : new Vector3(cellWidth * x, -cellHeight * y, depth);
                    t.localPosition = pos;
                    if (addAlphaScaleTweenInfo.isAlphaScaleTween)
                    {
                        AddAlphaScaleMotion(t, x, y, depth);
                    }
                }
                if (maxPerLine > 0) // if option filled, work line arrangement by priority
                {
                    if (++x >= maxPerLine && maxPerLine > 0)
                    {
                        x = 0;
                        ++y;
                    }
                }
                else if (maxPerCol > 0) // else if col option filled, work col
                {
                    if (++y >= maxPerCol && maxPerCol > 0)
                    {
                        y = 0;
                        ++x;
                    }
                }
                else // else just keep doing lines (default)
                {
                        if (++x >= maxPerLine && maxPerLine > 0)
                        {
                            x = 0;
                            ++y;
                        }
                    }
                }
		}

        // Runs after every layout so that a parent scroll view can fit its scrollbars to the new
        // content bounds.
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null) sv.UpdateScrollbars(true);
	}

    /// <summary>
    /// 给显示的子物体加入缓动动效
    /// </summary>
    /// <param name="t">子物体</param>
    private void addTweenMove(Transform t, int x, int y, float depth)
    {
        // Chooses a starting point away from the target cell. The direction depends on movement,
        // and the distance depends on cellGap and x.
        Vector3 initPos = Vector3.zero;
        switch (movement)
        {
            case Movement.HorizontalRight:
                // Starts on the row's own height, but its horizontal start is cellGap * (x + 1)
                // and does not include cellWidth. With cellGap 450 and cellWidth 200, x = 2 starts
                // at 1350 and slides left to 400.
                initPos = new Vector3(addCellTweenInfo.cellGap * (x + 1), -cellHeight * y, depth);
                if (x == 0 && addCellTweenInfo.isFirstReverse)
                {
                    initPos = new Vector3(-addCellTweenInfo.cellGap, -cellHeight * y, depth);
                }
                break;
            case Movement.HorizontalBottom:
                // Starts below the target cell by cellGap * (x + 1). The reverse case starts one
                // cellGap above it.
                initPos = new Vector3(cellWidth * x, -cellHeight * y - addCellTweenInfo.cellGap * (x+1), depth);
                if (x == 0 && addCellTweenInfo.isFirstReverse)
                {
                    initPos = new Vector3(cellWidth * x, -cellHeight * y + addCellTweenInfo.cellGap, depth);
                }
                break;
            case Movement.VerticalRight:
                // The Vertical cases start from the swapped-axis target and shift right, left or
                // down by cellGap * (x + 1). The reverse case for x == 0 shifts one cellGap the
                // other way.
                initPos = new Vector3(cellWidth * y + addCellTweenInfo.cellGap * (x + 1), -cellHeight * x, depth);
                if (x == 0 && addCellTweenInfo.isFirstReverse)
                {
                    initPos = new Vector3(cellWidth * y - addCellTweenInfo.cellGap, -cellHeight * x, depth);
                }
                break;
            case Movement.VerticalLeft:
                initPos = new Vector3(cellWidth * y - addCellTweenInfo.cellGap * (x + 1), -cellHeight * x, depth);
                if (x == 0 && addCellTweenInfo.isFirstReverse)
                {
                    initPos = new Vector3(cellWidth * y + addCellTweenInfo.cellGap, -cellHeight * x, depth);
                }
                break;
            case Movement.VerticalBottom:
                initPos = new Vector3(cellWidth * y, -cellHeight * x - addCellTweenInfo.cellGap * (x + 1), depth);
                if (x == 0 && addCellTweenInfo.isFirstReverse)
                {
                    initPos = new Vector3(cellWidth * y, -cellHeight * x + addCellTweenInfo.cellGap, depth);
                }
                break;
        }
        // Same target formula as direct placement, so a child with a finished slide lands exactly
        // where a child without the slide would sit.
        Vector3 pos = movement != Movement.HorizontalRight && movement != Movement.HorizontalBottom ? new Vector3(cellWidth * y, -cellHeight * x, depth) : new Vector3(cellWidth * x, -cellHeight * y, depth);
        // The position is set before the tween begins so the slide starts from initPos.
        t.localPosition = initPos;
        TweenPosition tween = TweenPosition.Begin(t.gameObject, addCellTweenInfo.durationForUpwards, pos);
        if (tween != null)
        {
            tween.animationCurve = addCellTweenInfo.curveForUpwards;
            // onTweenFinished is hooked to the end of each slide but does nothing.
            EventDelegate.Add(tween.onFinished, onTweenFinished);
        }
    }



    /// <summary>
    /// 给显示的子物体加入放大缩小和渐变显现的动效
    /// 缩小->缓慢变大过冲->变为正常值
    /// </summary>
    /// <param name="t">子物体</param>
    private void AddAlphaScaleMotion(Transform t, int x, int y, float depth)
    {
        // Expects a UIWidget on the child itself. The child starts fully transparent and at
        // cellInitScale.
        t.gameObject.GetComponent<UIWidget>().alpha = 0f;
        t.localScale = addAlphaScaleTweenInfo.cellInitScale;

        TweenAlpha alphatween = TweenAlpha.Begin(t.gameObject, addAlphaScaleTweenInfo.durationForAlpha, 1);
        alphatween.from = 0f;
        alphatween.to = 1f;
        // Start delay is 1.8 s plus offsets based on the counters. With the default 0.1 and 0.3, a
        // child at x = 1, y = 2 waits 1.8 + 0.2 + 0.3 = 2.3 s.
        alphatween.delay = 1.8f + y * addAlphaScaleTweenInfo.nextCellStartDelay + addAlphaScaleTweenInfo.nextLineStartDelay * x;
        alphatween.animationCurve = addAlphaScaleTweenInfo.curveForAlpha;

        // Uses the same delay as the alpha tween, so fading and growing begin together.
        TweenScale scaletween = TweenScale.Begin(t.gameObject, addAlphaScaleTweenInfo.durationForScale, Vector3.one);
        scaletween.delay = 1.8f + y * addAlphaScaleTweenInfo.nextCellStartDelay + addAlphaScaleTweenInfo.nextLineStartDelay * x;
        scaletween.animationCurve = addAlphaScaleTweenInfo.curveForScale;

    }

    /// <summary>
    /// Callback for the end of each position tween. It takes no action.
    /// </summary>
    private void onTweenFinished()
    {

    }

	#endregion
}
