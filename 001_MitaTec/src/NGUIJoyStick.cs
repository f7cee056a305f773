using UnityEngine;
using MitaTec;

/// <summary>
/// The on-screen joystick. Screens that follow the stick (the auto-fight toggle) hook the static
/// handlers: the press on the stick starts it, the release ends the move.
/// </summary>
public class NGUIJoyStick : MonoBehaviour
{
    public static MyAction<Vector2> OnJoystickStart;
    public static MyAction<Vector2> OnJoystickMoveEnd;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            m_Position = Vector2.zero;
            if (null != OnJoystickStart)
            {
                OnJoystickStart(m_Position);
            }
        }
        else
        {
            if (null != OnJoystickMoveEnd)
            {
                OnJoystickMoveEnd(m_Position);
            }
            m_Position = Vector2.zero;
        }
    }

    void OnDrag(Vector2 delta)
    {
        m_Position += delta;
    }

    private Vector2 m_Position = Vector2.zero;
}
