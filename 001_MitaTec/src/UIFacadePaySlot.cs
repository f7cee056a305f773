/*
 * Shows one payment option: its cost, a duration text and a selection marker that SetSelect
 * toggles; m_slotId stays -1 until init assigns it.
 */
using UnityEngine;

public class UIFacadePaySlot : UIBase
{
    public UILabel m_lbCost;
    public UILabel m_lbTime;
    public UISprite m_tgSelect;

    public int m_slotId = -1;

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    public void init(int slotId, int cost, int days)
    {
        m_slotId = slotId;
        m_lbCost.text = cost.ToString();
        // Zero days uses a fixed dictionary entry with no number; any other value is formatted
        // into the day-count entry's format string.
        if (days != 0)
        {
            string format = Dict.Get("StrDictionary_String_980");
            m_lbTime.text = string.Format(format, days);
        }
        else
        {
            m_lbTime.text = Dict.Get("StrDictionary_String_974");
        }
    }

    public void SetSelect(bool bSelect)
    {
        if (null != m_tgSelect)
        {
            NGUITools.SetActive(m_tgSelect.gameObject, bSelect);
        }
    }


}
