/*
 * Tracks movement input. Each call to UpdateKeyState samples W, S, D and A, turns them into a
 * ground direction, and flags whether the pressed state or the direction changed since the
 * previous sample. The joystick state and its change flag are written from outside through
 * setters. Each keyboard update clears the joystick change flag, so a joystick change stays
 * visible only until the next UpdateKeyState.
 */
using MitaTec;

namespace XOIDQe9kJdqima26tcf
{
    /// <summary>
    /// 移动输入状态：键盘（WASD）的按下状态与方向，摇杆写入的状态，以及本帧是否有变化。
    /// 方向是地面上的朝向（0到2π，W为0，D为π/2）。
    /// </summary>
    internal class KeyboardStatus
    {
        internal enum KeyState
        {
            Released = 0,  //松开
            Pressed,      //按下
        }

        //按当前按键刷新键盘状态；不允许移动输入时按松开处理。摇杆不再操控，摇杆的变化标记清掉
        internal void UpdateKeyState(bool enableMove)
        {
            float x = 0;
            float z = 0;
            // When movement is disabled, x and z stay 0, so the keys read as released even while
            // they are held.
            if (enableMove) {
                if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.W))
                    z += 1;
                if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.S))
                    z -= 1;
                if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.D))
                    x += 1;
                if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.A))
                    x -= 1;
            }
            // Opposite keys cancel each other. W with S gives z of 0, so holding only those two
            // counts as released.
            KeyState state = (x != 0 || z != 0) ? KeyState.Pressed : KeyState.Released;
            // On release the previous direction is kept. For example, W plus D gives the vector
            // (1, 0, 1), and the direction computed from it stays in m_Dir after the keys are let
            // go.
            float dir = m_Dir;
            if (state == KeyState.Pressed) {
                dir = Geometry.GetDirFromVector(new ScriptRuntime.Vector3(x, 0, z));
            }
            // A change means either a flip between pressed and released or a new direction.
            // Directions are compared with Geometry.IsSameFloat rather than with ==.
            m_KeyChanged = (state != m_KeyState || !Geometry.IsSameFloat(dir, m_Dir));
            m_KeyState = state;
            m_Dir = dir;
            // The joystick change flag is cleared here. For SetJoystickChanged(true) to be seen,
            // it must be called after this method in the same frame.
            m_JoystickChanged = false;
        }
        //键盘状态
        internal KeyState GetKeyState()
        {
            return m_KeyState;
        }
        //摇杆状态
        internal KeyState GetJoystickState()
        {
            return m_JoystickState;
        }
        internal void SetJoystickState(KeyState state)
        {
            m_JoystickState = state;
        }
        //键盘状态本帧是否变化
        internal bool IsKeyChanged()
        {
            return m_KeyChanged;
        }
        //摇杆状态是否变化
        internal bool IsJoystickChanged()
        {
            return m_JoystickChanged;
        }
        internal void SetJoystickChanged(bool changed)
        {
            m_JoystickChanged = changed;
        }
        //方向
        internal float GetDirection()
        {
            return m_Dir;
        }
        internal void SetDirection(float dir)
        {
            m_Dir = dir;
        }

        private KeyState m_KeyState = KeyState.Released;
        private KeyState m_JoystickState = KeyState.Released;
        private bool m_KeyChanged = false;
        private bool m_JoystickChanged = false;
        private float m_Dir = 0;
    }
}
