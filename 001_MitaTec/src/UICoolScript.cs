/*
 * A UIBase component whose start and update hooks do nothing.
 */
using UnityEngine;
using MitaTec;

/// <summary>
/// 冷却脚本
/// </summary>
public class UICoolScript : UIBase
{

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
        
    }
}
