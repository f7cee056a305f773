/*
 * A left-area cell that shows the combined result. Clicking it publishes
 * clear_supercompound_left_cell on the supercompound channel.
 */
using MitaTec;
using UnityEngine;

/// <summary>
/// 合成后的物品展示
/// </summary>
public class SuperCompoundResultCell :  SuperCompoundLeftCell
{

    #region 对象方法

    public void OnClick()
    {
        LogicForGfxThread.EventForGfx.Publish("clear_supercompound_left_cell", "supercompound");
    }
    #endregion
}
