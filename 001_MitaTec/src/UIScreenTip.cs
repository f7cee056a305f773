using UnityEngine;

/// <summary>
/// A screen tip: its text, shown at the top, the center or the bottom of the screen, moved by the
/// offset.
/// </summary>
public class UIScreenTip : MonoBehaviour
{
    public UILabel lblTip;
    public float topY = 200f;
    public float bottomY = -200f;

    public void ShowScreenTip(string tip, UIScreenTipPosEnum pos, Vector3 offset)
    {
        if (null != lblTip)
        {
            lblTip.text = tip;
        }
        float y = 0;
        switch (pos)
        {
            case UIScreenTipPosEnum.AlignTop:
                y = topY;
                break;
            case UIScreenTipPosEnum.AlignBottom:
                y = bottomY;
                break;
        }
        transform.localPosition = new Vector3(0, y, 0) + offset;
        NGUITools.SetActive(gameObject, true);
    }
}
