// Stand-in for the NGUI plug-in (NGUIMath): the bounds of the widgets under an object, in that object's space.
using UnityEngine;

public static class NGUIMath
{
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        return UIWidget.GetPivotOffset(pv);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans, false);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
    {
        return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        return CalculateRelativeWidgetBounds(relativeTo, content, false);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        if (content != null && relativeTo != null)
        {
            bool isSet = false;
            Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(considerInactive);
            for (int i = 0; i < widgets.Length; ++i)
            {
                UIWidget w = widgets[i];
                if (!considerInactive && !w.enabled) continue;
                Vector3[] corners = w.worldCorners;
                for (int j = 0; j < 4; ++j)
                {
                    Vector3 v = relativeTo.InverseTransformPoint(corners[j]);
                    vMax = Vector3.Max(v, vMax);
                    vMin = Vector3.Min(v, vMin);
                }
                isSet = true;
            }
            if (isSet)
            {
                Bounds b = new Bounds(vMin, Vector3.zero);
                b.Encapsulate(vMax);
                return b;
            }
        }
        return new Bounds(Vector3.zero, Vector3.zero);
    }
}
