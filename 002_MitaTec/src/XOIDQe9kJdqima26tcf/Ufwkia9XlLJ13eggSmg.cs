using MitaTec;

namespace XOIDQe9kJdqima26tcf
{
    /// <summary>
    /// 移动输入状态：键盘（WASD）的按下状态与方向，摇杆写入的状态，以及本帧是否有变化。
    /// 方向是地面上的朝向（0到2π，W为0，D为π/2）。
    /// </summary>
    internal class Ufwkia9XlLJ13eggSmg
    {
        internal enum MBClbjsOIM4PaUmOeBF
        {
            jFZfqMApfIVTcOvtWl0 = 0,  //松开
            nVCfSJ1DMFWAd1e1OOr,      //按下
        }

        //按当前按键刷新键盘状态；不允许移动输入时按松开处理。摇杆不再操控，摇杆的变化标记清掉
        internal void TRw73aSWgI(bool enableMove)
        {
            float x = 0;
            float z = 0;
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
            MBClbjsOIM4PaUmOeBF state = (x != 0 || z != 0) ? MBClbjsOIM4PaUmOeBF.nVCfSJ1DMFWAd1e1OOr : MBClbjsOIM4PaUmOeBF.jFZfqMApfIVTcOvtWl0;
            float dir = m_Dir;
            if (state == MBClbjsOIM4PaUmOeBF.nVCfSJ1DMFWAd1e1OOr) {
                dir = Geometry.GetDirFromVector(new ScriptRuntime.Vector3(x, 0, z));
            }
            m_KeyChanged = (state != m_KeyState || !Geometry.IsSameFloat(dir, m_Dir));
            m_KeyState = state;
            m_Dir = dir;
            m_JoystickChanged = false;
        }
        //键盘状态
        internal MBClbjsOIM4PaUmOeBF dHO7f2qqkN()
        {
            return m_KeyState;
        }
        //摇杆状态
        internal MBClbjsOIM4PaUmOeBF U3U7tLem1C()
        {
            return m_JoystickState;
        }
        internal void dOP70N6N4v(MBClbjsOIM4PaUmOeBF state)
        {
            m_JoystickState = state;
        }
        //键盘状态本帧是否变化
        internal bool BnX7xywUvF()
        {
            return m_KeyChanged;
        }
        //摇杆状态是否变化
        internal bool mZa7A2PLKL()
        {
            return m_JoystickChanged;
        }
        internal void KAw7uyUgbK(bool changed)
        {
            m_JoystickChanged = changed;
        }
        //方向
        internal float e947pavhbH()
        {
            return m_Dir;
        }
        internal void o0q7XVeEw8(float dir)
        {
            m_Dir = dir;
        }

        private MBClbjsOIM4PaUmOeBF m_KeyState = MBClbjsOIM4PaUmOeBF.jFZfqMApfIVTcOvtWl0;
        private MBClbjsOIM4PaUmOeBF m_JoystickState = MBClbjsOIM4PaUmOeBF.jFZfqMApfIVTcOvtWl0;
        private bool m_KeyChanged = false;
        private bool m_JoystickChanged = false;
        private float m_Dir = 0;
    }
}
