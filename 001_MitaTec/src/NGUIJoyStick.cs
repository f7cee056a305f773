using UnityEngine;
using MitaTec;

/// <summary>
/// The on-screen joystick. Screens that follow the stick (the auto-fight toggle, the beginner
/// guide) hook the static handlers: the press on the stick starts it, each drag moves it, the
/// release ends the move. While the joystick input is switched off the stick does nothing.
/// </summary>
public class NGUIJoyStick : MonoBehaviour
{
    public static MyAction<Vector2> OnJoystickStart;
    public static MyAction<Vector2> OnJoystickMove;
    public static MyAction<Vector2> OnJoystickMoveEnd;

    public static void SetEnable(bool enable)
    {
        JoyStickInputProvider.JoyStickEnable = enable;
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            if (!JoyStickInputProvider.JoyStickEnable)
            {
                return;
            }
            m_Position = Vector2.zero;
            m_IsPressed = true;
            if (null != OnJoystickStart)
            {
                OnJoystickStart(m_Position);
            }
        }
        else
        {
            if (!m_IsPressed)
            {
                return;
            }
            m_IsPressed = false;
            // A zero target tells the player's control that the stick is released.
            GfxForLogicThread.SetJoystickInfo(0, 0, 0, 0);
            if (null != OnJoystickMoveEnd)
            {
                OnJoystickMoveEnd(m_Position);
            }
            m_Position = Vector2.zero;
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (!m_IsPressed || !JoyStickInputProvider.JoyStickEnable)
        {
            return;
        }
        m_Position += delta;
        SetJoystickInfo();
        if (null != OnJoystickMove)
        {
            OnJoystickMove(m_Position);
        }
    }

    /// <summary>
    /// The stick's direction on the ground (up on the screen is 0, right is a quarter turn, as
    /// the keys W and D) and a point one step that way from the player go to the logic.
    /// </summary>
    private void SetJoystickInfo()
    {
        if (m_Position == Vector2.zero)
        {
            return;
        }
        float dir = Mathf.Atan2(m_Position.x, m_Position.y);
        GameObject player = LogicForGfxThread.PlayerSelf;
        Vector3 from = null != player ? player.transform.position : Vector3.zero;
        GfxForLogicThread.SetJoystickInfo(dir, from.x + Mathf.Sin(dir), from.y, from.z + Mathf.Cos(dir));
    }

    private Vector2 m_Position = Vector2.zero;
    private bool m_IsPressed = false;
}
