// Stand-in for the NGUI plug-in (UIGrid): places its children in rows or columns of cellWidth by
// cellHeight, maxPerLine to a line, from its pivot; repositionNow does it on the next frame.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Children are placed at once, and animateSmoothly and keepWithinPanel are never read, whereas
/// NGUI springs the children into place when animateSmoothly is set and keeps them inside the panel
/// when keepWithinPanel is set.
/// </summary>
public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly = false;
    public bool hideInactive = false;
    public bool keepWithinPanel = false;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition = false;

    public bool repositionNow
    {
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (!hideInactive || (t && NGUITools.GetActive(t.gameObject))) list.Add(t);
        }
        if (sorting != Sorting.None)
        {
            if (sorting == Sorting.Alphabetic) list.Sort(SortByName);
            else if (sorting == Sorting.Horizontal) list.Sort(SortHorizontal);
            else if (sorting == Sorting.Vertical) list.Sort(SortVertical);
            else if (onCustomSort != null) list.Sort(onCustomSort);
        }
        return list;
    }

    public static int SortByName(Transform a, Transform b) { return string.Compare(a.name, b.name); }
    public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }
    public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    protected virtual void Update()
    {
        if (mReposition) Reposition();
        enabled = false;
    }

    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        ResetPosition(list);
        if (onReposition != null) onReposition();
    }

    protected void ResetPosition(List<Transform> list)
    {
        int x = 0;
        int y = 0;
        int maxX = 0;
        int maxY = 0;
        for (int i = 0, imax = list.Count; i < imax; ++i)
        {
            Transform t = list[i];
            float depth = t.localPosition.z;
            Vector3 pos = (arrangement == Arrangement.Horizontal) ?
                new Vector3(cellWidth * x, -cellHeight * y, depth) :
                new Vector3(cellWidth * y, -cellHeight * x, depth);
            t.localPosition = pos;
            maxX = Mathf.Max(maxX, x);
            maxY = Mathf.Max(maxY, y);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }

        if (pivot != UIWidget.Pivot.TopLeft)
        {
            Vector2 po = UIWidget.GetPivotOffset(pivot);
            float fx;
            float fy;
            if (arrangement == Arrangement.Horizontal)
            {
                fx = Mathf.Lerp(0f, maxX * cellWidth, po.x);
                fy = Mathf.Lerp(-maxY * cellHeight, 0f, po.y);
            }
            else
            {
                fx = Mathf.Lerp(0f, maxY * cellWidth, po.x);
                fy = Mathf.Lerp(-maxX * cellHeight, 0f, po.y);
            }
            for (int i = 0; i < list.Count; ++i)
            {
                Transform t = list[i];
                Vector3 pos = t.localPosition;
                pos.x -= fx;
                pos.y -= fy;
                t.localPosition = pos;
            }
        }
    }
}
