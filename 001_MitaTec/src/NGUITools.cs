using UnityEngine;
using AnimationOrTween;
using MitaTec;


// 距离的单位
public enum DistanceUnit
{
    /// <summary>
    /// Pixels is 0 and the default unit.
    /// </summary>
    Pixels,
    Inches,
    Centimeters,
}

/// <summary>
/// 华丽的滑动效果
/// </summary>
public enum FingerMotionPhase
{
    /// <summary>
    /// 表明手指没有触发事件
    /// </summary>
    None,

    /// <summary>
    /// 只一帧，表明手指已经开始触发事件
    /// </summary>
    Started,

    /// <summary>
    /// 表明手指触发事件中
    /// </summary>
    Updated,

    /// <summary>
    /// 只一帧，表明手指触发事件结束
    /// </summary>
    Ended,
}

public enum GestureRecognitionState
{
    // Common states.
    Ready,
    Started,
    InProgress,
    Failed,
    Ended,
    
    /// <summary>
    /// Recognized aliases Ended (4); a switch can't list both, and ToString may give either name.
    /// </summary>
    Recognized = Ended,
    /// <summary>
    /// Follows the alias, so FailAndRetry is 5, not 6.
    /// </summary>
    FailAndRetry,
}

// Controls when a gesture resets its internal state, which also stops any pending processing
// the gesture may be engaged in.
public enum GestureResetMode
{
	// Default behavior. State is reset in the next frame after the gesture is processed by
	// Gesture Manager. Only when the gesture value is retrieved.
	Default,
	
	// Reset the state at the next frame.
	NextFrame,
	
	// Resets state when all touches of the sequence are ended. 
	EndOfTouchSequence,
}

/// <summary>
/// 摇杆相关类型
/// 1.移动事件触发
/// 2.移动事件结束
/// </summary>
public enum NGUIJoyStickEvent
{
    /// <summary>
    /// OnNone is 0; move is 1 and move end is 2.
    /// </summary>
    OnNone = 0,
    OnJoystickMove,
    OnJoystickMoveEnd
}

//*****************************************************************************

public struct SkillIconInfo
{
    public Vector3 targetPos;
    public SkillCategory skillType;
    public bool isVetical;
    public float time;
}
