// Stand-in for the NGUI plug-in (UIScrollBar): a slider whose bar size is the visible share of the content.
using UnityEngine;

public class UIScrollBar : UISlider
{
    protected float mSize = 1f;

    public float barSize
    {
        get { return mSize; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mSize != val)
            {
                mSize = val;
                ForceUpdate();
            }
        }
    }
}
