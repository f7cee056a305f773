/*
 * Displays one NPC's health for the "ge_mpve_defensive_blood" event, which delivers the current
 * value, the maximum and an NPC id; UpdateData fills in the name, a value/max label and the bar
 * width.
 */
using System;
using UnityEngine;
using MitaTec;

public class DefensiveBlood : UIBase
{
    public UILabel lblName;
    public UILabel lblProgress;
    public UISprite progress;

    protected override void AwakeImpl()
    {
        try
        {
            object eventHandler = null;

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<int, int, int>("ge_mpve_defensive_blood", "mpve", UpdateData);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void UpdateData(int value, int max, int npcId)
    {
        if (lblName != null)
        {
            NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(npcId);
            if (npcConfig != null)
            {
                // The name changes only when the NPC id resolves to a config; otherwise the
                // previous name stays.
                lblName.text = Dict.Get(npcConfig.m_Name);
            }
        }

        if (lblProgress != null)
        {
            lblProgress.text = value + "/" + max;
        }

        if (progress != null)
        {
            // The fill fraction becomes the x extent of the draw region, so 300 of 1200 draws 0.25
            // of the sprite.
            progress.drawRegion = new Vector4(0, 0, (float)value / (float)max, 1);
        }
    }
}
