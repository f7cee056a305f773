using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// The confirm dialog (window "Dialog"). Hears ge_show_dialog, show_replaceable_dialog and UI.Common.MessageBox
/// and keeps a DialogMessageInfo for each question until it is answered; a replaceable one takes the place of the
/// kept one of the same replaceid. The first kept question shows its message and the buttons whose text is not
/// null. Buttons are numbered 1, 2, 3 in the order they show, so a two-button question's confirm (its second text)
/// is 1 and its cancel 2, as the callers compare (UIDialogRetT, DialogResult, MessageBoxResult). A click hides the
/// question and hands the button's number to dofunction, on the logic side when islogic.
/// </summary>
public class UIDialog : UIBase
{
    public UILabel m_MessageLabel;
    public GameObject[] m_Buttons;
    public UILabel[] m_ButtonLabels;

    private List<DialogMessageInfo> m_DialogList = new List<DialogMessageInfo>();
    private int[] m_ButtonNumbers = new int[3];

    protected override void AwakeImpl()
    {
        try
        {
            object eventHandler = null;
            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<string, string, string, string, MyAction<int>, bool>("ge_show_dialog", "ui", ShowDialog);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<int, string, string, string, string, MyAction<int>, bool>("show_replaceable_dialog", "ui", ShowReplaceableDialog);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<string, string, string, string, MyAction<int>, bool>("UI.Common.MessageBox", "", ShowDialog);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }

            for (int i = 0; i < m_Buttons.Length; ++i)
            {
                UIEventListener.Get(m_Buttons[i]).onClick = OnClickButton;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void ShowDialog(string message, string button0, string button1, string button2, MyAction<int> dofunction, bool islogic)
    {
        ShowReplaceableDialog(0, message, button0, button1, button2, dofunction, islogic);
    }

    private void ShowReplaceableDialog(int replaceid, string message, string button0, string button1, string button2, MyAction<int> dofunction, bool islogic)
    {
        DialogMessageInfo info = new DialogMessageInfo { replaceid = replaceid, message = message, button0 = button0, button1 = button1,
            button2 = button2, dofunction = dofunction, islogic = islogic };
        int index = replaceid > 0 ? m_DialogList.FindIndex(d => d.replaceid == replaceid) : -1;
        if (index < 0)
        {
            m_DialogList.Add(info);
        }
        else
        {
            m_DialogList[index] = info;
        }
        ShowFirst();
    }

    private void ShowFirst()
    {
        if (m_DialogList.Count == 0)
        {
            UIManager.Instance.HideWindowByName("Dialog");
            return;
        }
        DialogMessageInfo info = m_DialogList[0];
        m_MessageLabel.text = info.message;
        string[] texts = { info.button0, info.button1, info.button2 };
        int number = 0;
        for (int i = 0; i < m_Buttons.Length; ++i)
        {
            NGUITools.SetActive(m_Buttons[i], null != texts[i]);
            if (null != texts[i])
            {
                m_ButtonLabels[i].text = texts[i];
                m_ButtonNumbers[i] = ++number;
            }
        }
        UIManager.Instance.ShowWindowByName("Dialog");
    }

    private void OnClickButton(GameObject button)
    {
        int number = m_ButtonNumbers[Array.IndexOf(m_Buttons, button)];
        DialogMessageInfo info = m_DialogList[0];
        m_DialogList.RemoveAt(0);
        ShowFirst();
        LogicForGfxThread.LogicLog("UIDialog: button {0} of \"{1}\"", number, info.message);
        if (null != info.dofunction)
        {
            LogicForGfxThread.LogicLog("UIDialog: to {0}.{1}", info.dofunction.Method.DeclaringType.Name, info.dofunction.Method.Name);
            if (info.islogic)
            {
                LogicForGfxThread.LogicActionQueue.QueueActionWithDelegation(info.dofunction, number);
            }
            else
            {
                info.dofunction(number);
            }
        }
    }
}
