/*
 * Chaos-mode cell UI component whose start and enable hooks hold empty bodies wrapped in try
 * blocks that log any exception through LogicErrorLog.
 */
using System;
using UnityEngine;
using MitaTec;
using static MitaTec.LogicForGfxThread;
using Object = UnityEngine.Object;

public class ChaosCell : UIBase
{
    protected override void StartImpl()
    {
        try
        {

        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {

        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
