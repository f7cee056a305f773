/*
 * Turns taps on a chaos-mode entry into UI events. Each click handler reads the text of the direct
 * child label named "id" and publishes it under its own event name, unless the text is "0".
 * OnChoosePartner forwards to one of two of these handlers according to currChoosePartnerType,
 * which defaults to None.
 */
using System;
using UnityEngine;
using MitaTec;
using static MitaTec.LogicForGfxThread;
using Object = UnityEngine.Object;

public class ChaosAssit : UIBase
{
    /// <summary>
    /// Selects which handler OnChoosePartner forwards to; None makes the call do nothing.
    /// </summary>
    internal enum LootChoosePartnerType : byte
    {
        None = 0,
        Tax = 1,
        Loot = 2,
    }

    internal LootChoosePartnerType currChoosePartnerType = LootChoosePartnerType.None;

    public void OnChoosePartner()
    {
        // Tax routes to the own event and Loot to the partner-own event. The two team variants are
        // never reached from here, and None falls through silently.
        switch(currChoosePartnerType)
        {
            case LootChoosePartnerType.Tax:
                {
                    OnClickOwn();
                }
                break;
            case LootChoosePartnerType.Loot:
                {
                    OnClickPartnerOwn();
                }
                break;
        }
    } 
    
    public void OnClickOwn()
    {
        // The child is found by exact name among direct children only. A missing child returns
        // quietly, and any exception is logged instead of rethrown.
        try
        {
            Transform idTransform = gameObject.transform.Find("id");
            if (null == idTransform)
            {
                return;
            }

            UILabel idLabel = idTransform.GetComponent<UILabel>();

            // A text of "0" means no id, so no event is sent; otherwise the label text is the
            // single payload element, still as a string.
            if (null != idLabel && !idLabel.text.Equals("0"))
            {
                EventForGfx.Publish("ge_chaos_click_own", "ui", new object[] { idLabel.text});
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Same lookup and "0" check as OnClickOwn; only the published event name differs.
    /// </summary>
    public void OnClickTeam()
    {
        try
        {
            Transform idTransform = gameObject.transform.Find("id");
            if (null == idTransform)
            {
                return;
            }

            UILabel idLabel = idTransform.GetComponent<UILabel>();

            if (null != idLabel && !idLabel.text.Equals("0"))
            {
                EventForGfx.Publish("ge_chaos_click_team", "ui", new object[] { idLabel.text });
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Same flow as the other handlers, published as the partner-own event; this is the handler
    /// OnChoosePartner uses for Loot.
    /// </summary>
    public void OnClickPartnerOwn()
    {
        try
        {
            Transform idTransform = gameObject.transform.Find("id");
            if (null == idTransform)
            {
                return;
            }

            UILabel idLabel = idTransform.GetComponent<UILabel>();

            if (null != idLabel && !idLabel.text.Equals("0"))
            {
                EventForGfx.Publish("ge_chaos_click_partner_own", "ui", new object[] { idLabel.text });
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void OnClickPartnerTeam()
    {
        try
        {
            Transform idTransform = gameObject.transform.Find("id");
            if (null == idTransform)
            {
                return;
            }

            UILabel idLabel = idTransform.GetComponent<UILabel>();

            if (null != idLabel && !idLabel.text.Equals("0"))
            {
                EventForGfx.Publish("ge_chaos_click_partner_team", "ui", new object[] { idLabel.text });
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
