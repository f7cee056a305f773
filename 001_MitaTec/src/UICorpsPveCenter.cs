/*
 * Fills the alliance PvE window with one chapter entry per chapter config and shows the alliance's
 * activeness value. The chapter list is built once in StartImpl. Each
 * Logic2UI_Corps_AckPlayerCorps reply, subscribed in AwakeImpl, then refreshes the existing
 * entries and the activeness label rather than rebuilding them.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;

public class UICorpsPveCenter : UIBase
{
    public UILabel lblActiveValue;

    public UIGrid gridChapter;

    public GameObject goChapter;

    protected override void AwakeImpl()
    {
        // Subscribing in Awake means a reply can arrive before Start has created the chapter
        // entries; the refresh then finds no entries to update.
        object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("Logic2UI_Corps_AckPlayerCorps", "ui",
               new MyAction(UpdateCorpsPveChapter));
        if (m_EventList != null) m_EventList.Add(handler);
    }

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    protected override void StartImpl()
    {
        int len = CorpsCharpterConfigProvider.Instance.CorpsCharpterConfigMgr.GetDataCount();
        if (gridChapter != null)
        {
            // One child is cloned from goChapter for each non-null config entry; repositionNow
            // then asks the grid to lay out the new children.
            foreach (KeyValuePair<int, object> kvp in CorpsCharpterConfigProvider.Instance.CorpsCharpterConfigMgr.GetData())
            {
                if (kvp.Value != null && goChapter != null)
                {
                    GameObject obj = NGUITools.AddChild(gridChapter.gameObject, goChapter);
                    if (obj != null)
                    {
                        var comp = obj.GetComponent<UICorpsPveChapter>();
                        if (comp != null)
                        {
                            comp.UpdateView((CorpsCharpterConfig)kvp.Value);
                        }
                    }
                }
            }
            gridChapter.repositionNow = true;
        }
        UpdateCorpsPveActiveValue();
    }

    void UpdateCorpsPveActiveValue()
    {
        if(lblActiveValue != null)
        {
            RoleInfo rinfo = LobbyClient.Instance.CurrentRole;
            if (rinfo != null && rinfo.Corps != null)
            {
                lblActiveValue.text = Dict.Format("StrDictionary_String_781", rinfo.Corps.Activeness);
            }
        }
    }

    void UpdateCorpsPveChapter()
    {
        // By default GetComponentsInChildren returns only active entries, so hidden chapters are
        // not refreshed.
        UICorpsPveChapter[] obj = this.gameObject.GetComponentsInChildren<UICorpsPveChapter>();
        if(obj != null)
        {
            for(int i = 0; i < obj.Length; i++)
            {
                obj[i].UpdateView2();
            }
        }
        UpdateCorpsPveActiveValue();
    }

    public void OnClickRule()
    {
        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject go = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
        if(go != null)
        {
            var comp = go.GetComponent<TrialRuleIntro>();
            if(comp != null)
            {
                // The rule text contains literal backslash-n sequences, which are turned into real
                // line breaks before display.
                comp.UpdateData( Dict.Get("StrDictionary_String_772").Replace("\\n", "\n"));
            }
        }
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("CorpsPveCenter");
    }
}
