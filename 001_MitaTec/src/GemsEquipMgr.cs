/*
 * Drives the gem screen's row of equipment slots. On wake it subscribes to the UI-unsubscribe and
 * slot-click events. InitPanel fills each slot from the current role's equipment, then the click
 * handler highlights whichever slot matches the static selected position. Slots write that static
 * before publishing the click event, so the selection lives in one field shared by the manager and
 * every slot.
 */
using System;
using UnityEngine;
using MitaTec;

public class GemsEquipMgr : UIBase
{
    private const int m_equipNums = 12;

    private RoleInfo role;
    /// <summary>
    /// Static so that GemsEquipSlot.OnClick can set it before publishing; it starts at the first
    /// slot and keeps its value across panel instances.
    /// </summary>
    public static int m_curSelectEquipPos = 0;

    /// <summary>
    /// Indexed by equipment position; entries left null are skipped by both loops.
    /// </summary>
    public GameObject [] m_eqiupSlots = new GameObject[m_equipNums];


    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //event列表管理
    private void AddSubscribe()
    {
        // A subscription handle is kept in the inherited m_EventList only when Subscribe returns
        // non-null.
        object reference = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", new MyAction(UnSubscribe));
        if (reference != null)
        {
            m_EventList.Add(reference);
        }

        reference = LogicForGfxThread.EventForGfx.Subscribe("click_equip_operation_slot", "gem", new MyAction(ClickGemsOperationSlotHandle));
        if (reference != null)
        {
            m_EventList.Add(reference);
        }
    }

    //界面赋值函数
    public void InitPanel()
    {
        // Without a current role nothing is refreshed, not even the selection highlight.
        role = LobbyClient.Instance.CurrentRole;
        if (role == null)
        { return; }

        //更新装备槽
        for (int pos = 0; pos < role.Equips.Length; pos++)
        {
            // The loop follows the role's equipment length, so equipment beyond the slot array is
            // ignored and slots beyond the equipment are left untouched.
            if (pos >= m_eqiupSlots.Length || m_eqiupSlots[pos] == null)
            { continue; }
            if (pos < m_eqiupSlots.Length)
            {
                GemsEquipSlot gemsEquipSlot = m_eqiupSlots[pos].GetComponent<GemsEquipSlot>();
                if (gemsEquipSlot == null)
                { continue; }
                gemsEquipSlot.InitItem(pos);
            }
        }
        // Reapplies the highlight after filling, since InitItem does not touch it.
        ClickGemsOperationSlotHandle();
    }

    private void ClickGemsOperationSlotHandle()
    {
        for (int pos = 0; pos < m_eqiupSlots.Length; pos++)
        {
            if (m_eqiupSlots[pos] == null)
            { continue; }
            GemsEquipSlot gemsEquipSlot = m_eqiupSlots[pos].GetComponent<GemsEquipSlot>();
            // A slot object without the component ends the pass, and later slots keep their
            // previous highlight.
            if(gemsEquipSlot == null)
            { return;}
            // With m_curSelectEquipPos = 3, only slot 3 turns its highlight on, and every other
            // reachable slot turns its highlight off.
            if (pos == m_curSelectEquipPos)
            {
                gemsEquipSlot.SelectTheSlot(true);
            }
            else
            {
                gemsEquipSlot.SelectTheSlot(false);
            }
        }
    }
}
