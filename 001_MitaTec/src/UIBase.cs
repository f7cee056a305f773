/*
 * Base for these windows. It holds event subscription handles for UnSubscribe to release, and it
 * provides empty Dealloc and reconnect hooks for subclasses.
 */
using System;
using System.Collections.Generic;
using MitaTec;

public class UIBase : Unity3dBaseScript
{
    protected List<object> m_EventList = new List<object>();

    public virtual void UnSubscribe()
    {
        try
        {
            for (int i = 0; i < m_EventList.Count; i++)
            {
                if (m_EventList[i] != null)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(m_EventList[i]);
                }
            }
            // Clearing makes a repeat call do nothing, but an exception mid-loop skips the clear,
            // so the list stays.
            m_EventList.Clear();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public virtual void Dealloc()
    {

    }

    internal virtual void RefreshAfterReconnect()
    {
        
    }
}
