using UnityEngine;

/// <summary>
/// The ranking window ("Ranking"): one list shows at a time (the arena, the fight-score and the
/// gow rankings), chosen by type; the main city opens type 2.
/// </summary>
public class Ranking : UIBase
{
    public GameObject[] views;

    public void OpenType(int type)
    {
        m_Type = type;
        if (null == views)
        {
            return;
        }
        for (int i = 0; i < views.Length; ++i)
        {
            NGUIUtils.SetGameObjectVisible(views[i], i == type);
        }
    }

    private int m_Type = 0;
}
