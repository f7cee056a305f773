/*
 * Drives the row of five gem sockets for the selected equipment. It subscribes to UI events in
 * Awake and unsubscribes on disable and destroy. The m_subscribed flag lets OnEnable subscribe
 * again only after a disable. InitPanel fills each slot and then highlights the position held in
 * the static m_curGemsOperationPos. GemsOperationSlot writes that static field on click, and
 * GemsTipsPanel reads it when inlaying or erasing.
 */
using UnityEngine;
using MitaTec;

public class GemsOperationItems : UIBase
{
    /// <summary>
    /// Sets the default length of items; the inspector may assign a different array.
    /// </summary>
    public const int goNums = 5;
    public GameObject[] items = new GameObject[goNums];
    /// <summary>
    /// Static, so it is shared by every instance and keeps its value across panel opens.
    /// </summary>
    public static GemsOperationPos m_curGemsOperationPos;
    /// <summary>
    /// Awake subscribes and sets this to true, so the first OnEnable does not subscribe twice.
    /// OnDisable clears it so that the next enable subscribes again.
    /// </summary>
    private bool m_subscribed = false;
    protected override void AwakeImpl()
    {
        try
        {
            this.AddSubscribe();
        }
        
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
           UnSubscribe();
        }
        catch (System.Exception e)
        {          
           LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    private void AddSubscribe()
    {
        m_subscribed = true;
        // Each non-null subscription handle is kept in m_EventList.
        object temp = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe",
                  "ui", UnSubscribe);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }

        temp = LogicForGfxThread.EventForGfx.Subscribe<GemsOperationPos>("click_gems_operation_slot",
           "gems", ClickGemsOperationSlotHandle);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }

        temp = LogicForGfxThread.EventForGfx.Subscribe("click_equip_operation_slot",
       "gem", ClickEquipOperationSlotHandle);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            if (!m_subscribed)
            {
                this.AddSubscribe();
            }
            
        }
        catch (System.Exception e)
        {         
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDisableImpl()
    {
        try
        {
           UnSubscribe();
           m_subscribed = false;
        }
        catch (System.Exception e)
        {          
           LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }
    
    protected override void StartImpl()
    {
        try
        {
        }
        catch (System.Exception e)
        {          
           LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    public void InitPanel()
    {
        // Null entries are skipped. A child without a GemsOperationSlot component ends the loop
        // and also skips the highlight refresh below.
        for (int i = 0; i < items.Length; i++ )
        {
            if (null == items[i])
            {
                continue;
            }

            GemsOperationSlot slot = items[i].GetComponent<GemsOperationSlot>();
            if (null == slot)
            {
                return;
            }
            // The loop index is both the guid source and the socket position, which InitItem casts
            // to GemsOperationPos. GetGemsItemId returns 0 for every index, so the slot looks up
            // its gem itself.
            slot.InitItem(GetGemsItemId(i), i);
        }

        // Applies the stored selection again after the slots are rebuilt.
        ClickGemsOperationSlotHandle(m_curGemsOperationPos);
    }

    private ulong GetGemsItemId(int index)
    {
        return 0;
    }

    private void ClickGemsOperationSlotHandle(GemsOperationPos pos)
    {
        for (int i = 0; i < items.Length; i++)
        {
            if (null == items[i])
            {
                continue;
            }
            GemsOperationSlot slot = items[i].GetComponent<GemsOperationSlot>();
            if (null == slot)
            {
                return;
            }

            // Only the slot whose array index equals the position shows its chose marker. For
            // example, position 2 selects items[2].
            if (i == (int)pos)
            {
                slot.SelectTheSlot(true);
            }
            else
            {
                slot.SelectTheSlot(false);
            }

        }
    }

    /// <summary>
    /// When an equipment slot is clicked, the sockets are refilled for the newly selected
    /// equipment.
    /// </summary>
    private void ClickEquipOperationSlotHandle()
    {
        InitPanel();
    }
}
