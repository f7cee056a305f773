// Stand-in for the NGUI plug-in (UIEventTrigger): a press sent to the object (UICamera.Notify(go, "OnPress",
// true/false)) runs the onPress or onRelease list while UIEventTrigger.current is this trigger.
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
    public static UIEventTrigger current;

    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();

    void OnPress(bool pressed)
    {
        if (current != null) return;
        current = this;
        try
        {
            EventDelegate.Execute(pressed ? onPress : onRelease);
        }
        finally
        {
            current = null;
        }
    }
}
