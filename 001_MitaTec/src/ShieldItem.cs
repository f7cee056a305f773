/*
 * Publishes its own row object on a delete click so that ShieldManage can map it back to a guid.
 */
using MitaTec;
using UnityEngine;

public class ShieldItem : UIBase
{
    public void OnClickDelete()
    {
        LogicForGfxThread.EventForGfx.Publish("ge_click_del_shield", "ui", gameObject);
    }
}
