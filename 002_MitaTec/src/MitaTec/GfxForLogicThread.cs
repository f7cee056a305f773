/*
 * Carries work between the logic thread and the engine-side thread in both directions. Logic code
 * queues events and delegates into s_GfxActions, and the engine side drains them in TickGfx, after
 * it has refreshed time and polled input. Input flows the other way. Logic registers keyboard and
 * touch handlers, and keys whose pressed state it wants. HandleInput compares engine key state
 * with s_EngineKeysHeld and reports each change to FireKeyboardEvent, which updates pressed state
 * under s_InputLock and queues the handler onto the logic thread through
 * LogicForGfxThread.QueueLogicAction. Joystick and mouse values are plain fields, written by the
 * engine side and read by logic without the lock.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 逻辑线程调用表现层（引擎一侧）的入口。逻辑线程放入的事件与动作进表现层的队列，在表现层的Tick（TickGfx）上执行；
    /// 表现层采集的输入（按键、触摸、摇杆、鼠标）经这里交给逻辑线程，按键与触摸的处理函数在逻辑层的Tick上调用。
    /// 逻辑层自己的事件通道是EventForLogic，表现层经LogicForGfxThread.PublishLogicEvent向它发布。
    /// </summary>
    public static partial class GfxForLogicThread
    {
        public const string ModuleType_Unique = "Unique";
        public const string ModuleType_SPUI = "SPUI";

        /// <summary>
        /// 逻辑层的事件通道
        /// </summary>
        public static PublishSubscribeSystem EventForLogic
        {
            get { return s_EventForLogic; }
        }

        //--------------------------------------------------------------------------------------------------------------------------
        // 逻辑层 → 表现层
        //--------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// 向表现层的EventForGfx发布事件，在表现层的Tick上送达。
        /// </summary>
        public static void PublishGfxEvent(string ev_name, string group, params object[] args)
        {
            // The publish is wrapped in PublishToGfx and queued, so it only reaches EventForGfx
            // when TickGfx drains the queue on the engine side; args is queued as the same array
            // reference.
            s_GfxActions.QueueActionWithDelegation(new MyAction<string, string, object[]>(PublishToGfx), ev_name, group, args);
        }
        public static void PublishGfxEvent(int ev_id, int group, params object[] args)
        {
            // Numbers become decimal strings, e.g. ev_id 12 and group 3 publish as "12" and "3",
            // so subscribers must use those strings.
            PublishGfxEvent(ev_id.ToString(), group.ToString(), args);
        }
        public static void PublishGfxEvent(int ev_id, string group, params object[] args)
        {
            PublishGfxEvent(ev_id.ToString(), group, args);
        }
        public static void PublishGfxEvent(string ev_name, int group, params object[] args)
        {
            PublishGfxEvent(ev_name, group.ToString(), args);
        }

        public static void QueueGfxAction(MyAction action)
        {
            s_GfxActions.QueueAction(action);
        }
        public static void QueueGfxAction<T1>(MyAction<T1> action, T1 t1)
        {
            s_GfxActions.QueueActionWithDelegation(action, t1);
        }
        public static void QueueGfxAction<T1, T2>(MyAction<T1, T2> action, T1 t1, T2 t2)
        {
            s_GfxActions.QueueActionWithDelegation(action, t1, t2);
        }

        /// <summary>
        /// 表现层的Tick：执行逻辑层放入的事件与动作，返回执行的个数。
        /// </summary>
        public static int TickGfx()
        {
            // Input is polled before the queue runs, so key handlers fired this tick are queued
            // for the logic thread and never run inside this drain.
            UpdateGfxTime();
            HandleInput();
            // c_MaxActionsPerTick is passed to HandleActions as the limit for this tick, and its
            // count becomes the return value.
            return s_GfxActions.HandleActions(c_MaxActionsPerTick);
        }

        //--------------------------------------------------------------------------------------------------------------------------
        // 输入：逻辑层登记与查询
        //--------------------------------------------------------------------------------------------------------------------------
        public static void ListenKeyboardEvent(Keyboard.Code code, MyAction<int, int> handler)
        {
            lock (s_InputLock) {
                // One handler per key: registering the same code again replaces the earlier
                // handler.
                s_KeyboardHandlers[(int)code] = handler;
            }
        }
        /// <summary>
        /// 只有这里登记的按键才记录按下状态。
        /// </summary>
        public static void ListenKeyPressState(params Keyboard.Code[] codes)
        {
            lock (s_InputLock) {
                foreach (Keyboard.Code code in codes) {
                    // Duplicates are ignored, so re-registering a key keeps its current pressed
                    // state instead of resetting it to false.
                    if (!s_KeyPressed.ContainsKey((int)code)) {
                        s_KeyPressed.Add((int)code, false);
                    }
                }
            }
        }
        public static bool IsKeyPressed(Keyboard.Code code)
        {
            lock (s_InputLock) {
                bool pressed;
                // A key never registered through ListenKeyPressState reads false even while held.
                return s_KeyPressed.TryGetValue((int)code, out pressed) && pressed;
            }
        }
        public static void ListenTouchEvent(TouchEvent ev, MyAction<int, GestureArgs> handler)
        {
            lock (s_InputLock) {
                // One handler per touch event; a later registration replaces the earlier one.
                s_TouchHandlers[(int)ev] = handler;
            }
        }
        public static float GetJoystickDir()
        {
            // These getters read without s_InputLock, so the four joystick values can come from
            // different SetJoystickInfo calls.
            return s_JoystickDir;
        }
        public static float GetJoystickTargetPosX()
        {
            return s_JoystickTargetPosX;
        }
        public static float GetJoystickTargetPosY()
        {
            return s_JoystickTargetPosY;
        }
        public static float GetJoystickTargetPosZ()
        {
            return s_JoystickTargetPosZ;
        }
        public static float GetMouseX()
        {
            return s_MouseX;
        }
        public static float GetMouseY()
        {
            return s_MouseY;
        }

        //--------------------------------------------------------------------------------------------------------------------------
        // 输入：表现层写入
        //--------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// 表现层报告按键事件（what: 0按下，1抬起）；登记过状态的按键更新按下状态，处理函数在逻辑层的Tick上调用。
        /// </summary>
        public static void FireKeyboardEvent(Keyboard.Code code, int what)
        {
            MyAction<int, int> handler;
            lock (s_InputLock) {
                if (s_KeyPressed.ContainsKey((int)code)) {
                    // Only registered keys are tracked: what 0 sets pressed, and any other value
                    // clears it.
                    s_KeyPressed[(int)code] = (what == 0);
                }
                // The handler is looked up under the lock but queued after it is released, so the
                // lock is not held while calling into the logic queue.
                s_KeyboardHandlers.TryGetValue((int)code, out handler);
            }
            if (null != handler) {
                // The handler receives the key code and what as its two ints, and it runs on the
                // logic thread's tick.
                LogicForGfxThread.QueueLogicAction(handler, (int)code, what);
            }
        }
        /// <summary>
        /// 表现层报告触摸事件，处理函数在逻辑层的Tick上调用。
        /// </summary>
        public static void FireTouchEvent(TouchEvent ev, GestureArgs args)
        {
            MyAction<int, GestureArgs> handler;
            lock (s_InputLock) {
                s_TouchHandlers.TryGetValue((int)ev, out handler);
            }
            if (null != handler) {
                // Same pattern as the keyboard path: the event number and the gesture args are
                // queued for the logic thread.
                LogicForGfxThread.QueueLogicAction(handler, (int)ev, args);
            }
        }
        public static void SetJoystickInfo(float dir, float targetPosX, float targetPosY, float targetPosZ)
        {
            // No lock is taken; a reader may see some of the four new values mixed with old ones.
            s_JoystickDir = dir;
            s_JoystickTargetPosX = targetPosX;
            s_JoystickTargetPosY = targetPosY;
            s_JoystickTargetPosZ = targetPosZ;
        }
        public static void SetMousePos(float x, float y)
        {
            s_MouseX = x;
            s_MouseY = y;
        }

        /// <summary>
        /// 表现层每帧采集引擎的按键：逻辑层登记过的按键（按下状态或处理函数）按下或抬起时经FireKeyboardEvent报告。
        /// 按键码与引擎的按键码相同。
        /// </summary>
        private static void HandleInput()
        {
            List<int> codes;
            lock (s_InputLock) {
                // The registered codes are copied under the lock so that engine polling runs
                // outside it. The set is the union of pressed-state keys and handler keys, with no
                // duplicates.
                codes = new List<int>(s_KeyPressed.Keys);
                foreach (int code in s_KeyboardHandlers.Keys) {
                    if (!s_KeyPressed.ContainsKey(code)) {
                        codes.Add(code);
                    }
                }
            }
            foreach (int code in codes) {
                // The code is cast straight to UnityEngine.KeyCode, so registered codes must use
                // the engine's numbering.
                bool held = UnityEngine.Input.GetKey((UnityEngine.KeyCode)code);
                // Only transitions fire. A key held for three frames gives one down event (what
                // 0), and its release gives one up event (what 1). s_EngineKeysHeld is touched
                // only here, without the lock.
                if (held != s_EngineKeysHeld.Contains(code)) {
                    if (held) {
                        s_EngineKeysHeld.Add(code);
                    } else {
                        s_EngineKeysHeld.Remove(code);
                    }
                    LogSystem.Info("GfxForLogicThread: key {0} {1}", (Keyboard.Code)code, held ? "down" : "up");
                    FireKeyboardEvent((Keyboard.Code)code, held ? 0 : 1);
                }
            }
        }

        private static void PublishToGfx(string ev_name, string group, object[] args)
        {
            // Runs on the engine side when the queued action is handled, never on the calling
            // logic thread.
            LogicForGfxThread.EventForGfx.Publish(ev_name, group, args);
        }

        /// <summary>
        /// Bounds how many queued actions one TickGfx call is asked to handle.
        /// </summary>
        private const int c_MaxActionsPerTick = 4096;
        private static PublishSubscribeSystem s_EventForLogic = new PublishSubscribeSystem();
        private static ClientConcurrentActionProcessor s_GfxActions = new ClientConcurrentActionProcessor();

        /// <summary>
        /// Guards s_KeyboardHandlers, s_KeyPressed and s_TouchHandlers, which both threads touch.
        /// </summary>
        private static object s_InputLock = new object();
        private static Dictionary<int, MyAction<int, int>> s_KeyboardHandlers = new Dictionary<int, MyAction<int, int>>();
        private static Dictionary<int, bool> s_KeyPressed = new Dictionary<int, bool>();
        /// <summary>
        /// The engine key state seen at the last poll, used only by HandleInput to detect changes.
        /// </summary>
        private static HashSet<int> s_EngineKeysHeld = new HashSet<int>();
        private static Dictionary<int, MyAction<int, GestureArgs>> s_TouchHandlers = new Dictionary<int, MyAction<int, GestureArgs>>();
        private static float s_JoystickDir = 0;
        private static float s_JoystickTargetPosX = 0;
        private static float s_JoystickTargetPosY = 0;
        private static float s_JoystickTargetPosZ = 0;
        private static float s_MouseX = 0;
        private static float s_MouseY = 0;
    }
}
