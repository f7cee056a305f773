// Stand-in for the NGUI plug-in (SpringPanel): springs a panel to a target position over frames,
// shifting its clip offset back so the content moves in view, and calls onFinished when it is there.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPanel current;

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;
    Transform mTrans;

    void Start()
    {
        mPanel = GetComponent<UIPanel>();
        mTrans = transform;
    }

    void Update()
    {
        AdvanceTowardsPosition();
    }

    protected virtual void AdvanceTowardsPosition()
    {
        if (mTrans == null) Start();
        float delta = RealTime.deltaTime;
        bool trigger = false;
        Vector3 before = mTrans.localPosition;
        // Plain Lerp by strength × delta, e.g. strength 10 over 0.02 s covers 0.2 of the gap;
        // NGUI's own SpringPanel uses NGUIMath.SpringLerp.
        Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * delta));
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
            trigger = true;
        }
        mTrans.localPosition = after;
        Vector3 offset = after - before;
        if (mPanel != null)
        {
            Vector2 cr = mPanel.clipOffset;
            cr.x -= offset.x;
            cr.y -= offset.y;
            mPanel.clipOffset = cr;
        }
        if (trigger && onFinished != null)
        {
            current = this;
            try
            {
                onFinished();
            }
            finally
            {
                current = null;
            }
        }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
