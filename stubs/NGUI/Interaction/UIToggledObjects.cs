// Stand-in for the NGUI plug-in (UIToggledObjects): beside a toggle, shows its "activate" objects and hides its
// "deactivate" objects while the toggle is on, the other way round while it is off (the tabs of a window).
using System.Collections.Generic;
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();
    public List<GameObject> deactivate = new List<GameObject>();

    void Awake()
    {
        UIToggle toggle = GetComponent<UIToggle>();
        if (toggle != null) EventDelegate.Add(toggle.onChange, Toggle);
    }

    public void Toggle()
    {
        if (!enabled || UIToggle.current == null) return;
        bool val = UIToggle.current.value;
        foreach (GameObject go in activate) if (go != null) NGUITools.SetActive(go, val);
        foreach (GameObject go in deactivate) if (go != null) NGUITools.SetActive(go, !val);
    }
}
