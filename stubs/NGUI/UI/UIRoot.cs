// Stand-in for the NGUI plug-in (UIRoot): the top of a UI hierarchy; the height the UI is laid out for
// and the pixel size adjustment that turns screen pixels into UI units.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        Flexible,
        Constrained,
        ConstrainedOnMobiles,
    }

    public Scaling scalingStyle = Scaling.Flexible;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    public Scaling activeScaling
    {
        get
        {
            if (scalingStyle == Scaling.ConstrainedOnMobiles) return Scaling.Constrained;
            return scalingStyle;
        }
    }

    public int activeHeight
    {
        get
        {
            if (activeScaling == Scaling.Flexible)
            {
                int height = Mathf.Max(2, Screen.height);
                if (height < minimumHeight) return minimumHeight;
                if (height > maximumHeight) return maximumHeight;
                return height;
            }
            return manualHeight;
        }
    }

    public float pixelSizeAdjustment
    {
        get { return GetPixelSizeAdjustment(Screen.height); }
    }

    public float GetPixelSizeAdjustment(int height)
    {
        height = Mathf.Max(2, height);
        if (activeScaling == Scaling.Constrained) return (float)manualHeight / height;
        if (height < minimumHeight) return (float)minimumHeight / height;
        if (height > maximumHeight) return (float)maximumHeight / height;
        return 1f;
    }
}
