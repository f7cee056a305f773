// Stand-in for the NGUI plug-in (UIRect): the base of widgets and panels: cached object, root, alpha
// and the anchor targets set on it.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative = 0f;
        public int absolute = 0;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    protected GameObject mGo;
    protected Transform mTrans;
    protected UIRoot mRoot;
    protected bool mRootSet = false;
    protected UIRect mParent;
    protected bool mParentFound = false;

    public GameObject cachedGameObject
    {
        get
        {
            if (mGo == null) mGo = gameObject;
            return mGo;
        }
    }

    public Transform cachedTransform
    {
        get
        {
            if (mTrans == null) mTrans = transform;
            return mTrans;
        }
    }

    // The nearest UIRect above this one.
    public UIRect parent
    {
        get
        {
            if (!mParentFound)
            {
                mParentFound = true;
                mParent = NGUITools.FindInParents<UIRect>(cachedTransform.parent);
            }
            return mParent;
        }
    }

    public UIRoot root
    {
        get
        {
            if (!mRootSet)
            {
                mRootSet = true;
                mRoot = NGUITools.FindInParents<UIRoot>(cachedTransform);
            }
            return mRoot;
        }
    }

    public bool isAnchored
    {
        get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
    }

    public abstract float alpha { get; set; }

    public virtual void ParentHasChanged()
    {
        mRootSet = false;
        mRoot = null;
        mParentFound = false;
        mParent = null;
    }

    public void SetAnchor(GameObject go)
    {
        Transform t = (go != null) ? go.transform : null;
        leftAnchor.target = t;
        rightAnchor.target = t;
        topAnchor.target = t;
        bottomAnchor.target = t;
        OnAnchor();
    }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        Transform t = (go != null) ? go.transform : null;
        leftAnchor.Set(t, 0f, left);
        rightAnchor.Set(t, 1f, right);
        bottomAnchor.Set(t, 0f, bottom);
        topAnchor.Set(t, 1f, top);
        OnAnchor();
    }

    /// <summary>
    /// Anchors take effect only when SetAnchor or ResetAnchors calls OnAnchor, so a target that
    /// later resizes is not followed; NGUI's own UIRect also updates anchors as it runs.
    /// </summary>
    public void ResetAnchors()
    {
        OnAnchor();
    }

    protected virtual void OnAnchor() { }
}
