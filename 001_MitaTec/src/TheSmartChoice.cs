/*
 * Popup with seven choice buttons, indexed by ECmbType. A click moves a highlight onto the chosen
 * button, publishes it on click_smart_choice and closes the popup. Each time the popup is enabled,
 * the Exp button is highlighted and published as the default.
 */
using MitaTec;
using UnityEngine;

public class TheSmartChoice : UIBase
{
    private const int c_ButtonNumber = 7;
    public GameObject selectState = null;
    public GameObject[] buttons = new GameObject[c_ButtonNumber];

    protected override void StartImpl()
    {
        // Handlers are added in Start, which runs once, so reopening the panel does not stack
        // extra onClick handlers.
        ButtonAddClick(); 
    }
    protected override void OnEnableImpl()
    {
        if (selectState != null)
        {
            selectState.transform.localPosition = buttons[(int)ECmbType.ECmbType_Exp].transform.localPosition;
        }
        LogicForGfxThread.EventForGfx.Publish("click_smart_choice", "talentcard", buttons[(int)ECmbType.ECmbType_Exp]);
    }

    protected override void UpdateImpl()
    {
    }

    private void ButtonAddClick()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                UIEventListener.Get(buttons[i]).onClick += OnButtonClick;
            }
        }
    }

    public void OnButtonClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (selectState != null)
        {
            selectState.transform.localPosition = go.transform.localPosition;
        }
        LogicForGfxThread.EventForGfx.Publish("click_smart_choice", "talentcard", go);
        // Choosing closes the popup straight after publishing the choice.
        NGUITools.SetActive(this.gameObject, false);
    }

    public void ClosePanel()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
