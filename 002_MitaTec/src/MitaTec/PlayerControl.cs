/*
 * Turns local player input into movement, facing and AI-state changes for the local user, through
 * one shared instance. Init registers polled keys, key callbacks and a gesture callback. Tick
 * reads WASD or joystick input into a shared keyboard status and compares it with the previous
 * frame's direction and moving flag to find pressed and released transitions. It then writes move
 * and face directions to the user's movement state, mirroring changes to the room server when one
 * is in use. Touch gestures either switch the user's AI state locally (move, attack, control) or
 * send move and attack requests in room-server play.
 */
using System;
using ScriptRuntime;

namespace MitaTec
{
    public class PlayerControl
    {
        /// <summary>
        /// Created once when the type initializes; Instance returns this same object, so all the
        /// tracking fields below are shared by every caller.
        /// </summary>
        private static PlayerControl s_Instance = new PlayerControl();
        public static PlayerControl Instance
        {
            get
            {
                return s_Instance;
            }
        }
        /// <summary>
        /// Set by UpdateJoystickStatus and true while the joystick reports a non-zero target
        /// position. While it is true, Tick skips refreshing keyboard key state, so the joystick's
        /// direction in m_KeyboardStatus is not overwritten.
        /// </summary>
        private bool m_IsJoystickControl;
        /// <summary>
        /// Unquantized direction last applied for facing. Tick compares it with new input to decide
        /// whether facing must be resent, and UpdateJoystickStatus uses it to decide whether the
        /// joystick counts as changed.
        /// </summary>
        private float m_LastDir;
        /// <summary>
        /// Quantized move direction last sent, as produced by QuantizeDir. Tick uses it to avoid
        /// resending an unchanged move direction.
        /// </summary>
        private float m_LastMoveDir;
        /// <summary>
        /// Whether the previous Tick saw pressed input. A change from true to false runs the stop
        /// path, and a change from false to true forces a fresh move start.
        /// </summary>
        private bool m_LastMoving;
        /// <summary>
        /// The previous frame's IsSkillMoving, used to find the one frame where a skill-driven move
        /// ends so that facing can be reapplied.
        /// </summary>
        private bool m_LastSkillMoving;
        /// <summary>
        /// Id of the object picked by the last single tap, -1 for none. AttackTarget ignores
        /// repeats of this id, and Tick resets it once the AI is back in kControl.
        /// </summary>
        private int m_LastSelectedTarget;
        /// <summary>
        /// Millisecond timestamps; each Tick stores the gap since the previous call in
        /// m_ElapsedTime.
        /// </summary>
        private long m_LastTickTime;
        private long m_ElapsedTime;
        /// <summary>
        /// Holds both keyboard and joystick state plus the current direction. Tick reads it and
        /// UpdateJoystickStatus writes its joystick half.
        /// </summary>
        private XOIDQe9kJdqima26tcf.KeyboardStatus m_KeyboardStatus;
        /// <summary>
        /// Mouse position of the previous and the current Tick; each Tick moves current into last
        /// before sampling again.
        /// </summary>
        private Vector2 m_LastMousePos;
        private Vector2 m_CurMousePos;
        /// <summary>
        /// 2π, used by UpdateJoystick to move a negative joystick angle into the non-negative
        /// range.
        /// </summary>
        private float m_TwoPi;
        private bool m_EnableMoveInput;
        /// <summary>
        /// When false, Tick neither polls the joystick nor passes move permission to the key state
        /// update, and OnGesture ignores single taps.
        /// </summary>
        public bool EnableMoveInput
        {
            get
            {
                return m_EnableMoveInput;
            }
            set
            {
                m_EnableMoveInput = value;
            }
        }
        private bool m_EnableRotateInput;
        /// <summary>
        /// When false, Tick still moves the user but leaves facing unchanged and sends no face
        /// sync.
        /// </summary>
        public bool EnableRotateInput
        {
            get
            {
                return m_EnableRotateInput;
            }
            set
            {
                m_EnableRotateInput = value;
            }
        }
        private bool m_EnableSkillInput;
        public bool EnableSkillInput
        {
            get
            {
                return m_EnableSkillInput;
            }
            set
            {
                m_EnableSkillInput = value;
            }
        }
        /// <summary>
        /// -1 marks that nothing has been recorded yet. On the first pressed frame m_LastMoving is
        /// false, which short-circuits the direction comparisons in Tick.
        /// </summary>
        internal PlayerControl()
        {
            m_LastDir = -1f;
            m_LastMoveDir = -1f;
            m_LastSelectedTarget = -1;
            m_TwoPi = 6.2831855f;
            m_KeyboardStatus = new XOIDQe9kJdqima26tcf.KeyboardStatus();
            EnableMoveInput = true;
            EnableRotateInput = true;
            EnableSkillInput = true;
        }
        /// <summary>
        /// Re-enables only the three input flags; the remembered direction, moving flags and
        /// selected target are kept.
        /// </summary>
        internal void Reset()
        {
            EnableMoveInput = true;
            EnableRotateInput = true;
            EnableSkillInput = true;
        }
        /// <summary>
        /// The first call lists keys for press-state polling, among them W, A, S and D, which Tick
        /// and IsKeyboardMoving query with IsKeyPressed. The calls after it bind one callback per
        /// key and the gesture callback.
        /// </summary>
        internal void Init()
        {
            GfxForLogicThread.ListenKeyPressState(new Keyboard.Code[]
            {
                Keyboard.Code.Z,
                Keyboard.Code.X,
                Keyboard.Code.Space,
                Keyboard.Code.Period,
                Keyboard.Code.W,
                Keyboard.Code.S,
                Keyboard.Code.A,
                Keyboard.Code.D,
                Keyboard.Code.P,
                Keyboard.Code.M,
                Keyboard.Code.F1,
                Keyboard.Code.B,
                Keyboard.Code.F2,
                Keyboard.Code.F3,
                Keyboard.Code.F4,
                Keyboard.Code.F5,
                Keyboard.Code.F6,
                Keyboard.Code.F7,
                Keyboard.Code.F9,
                Keyboard.Code.F10,
                Keyboard.Code.F11,
                Keyboard.Code.F12,
                Keyboard.Code.Home,
                Keyboard.Code.End,
                Keyboard.Code.Delete
            }
            );
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.Delete, new MyAction<int, int>(this.OnKeyDelete));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.End, new MyAction<int, int>(this.OnKeyEnd));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.Home, new MyAction<int, int>(this.OnKeyHome));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F12, new MyAction<int, int>(this.OnKeyF12));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F11, new MyAction<int, int>(this.OnKeyF11));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F10, new MyAction<int, int>(this.OnKeyF10));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F9, new MyAction<int, int>(this.OnKeyF9));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F7, new MyAction<int, int>(this.OnKeyF7));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F6, new MyAction<int, int>(this.OnKeyF6));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F4, new MyAction<int, int>(this.OnKeyF4));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F3, new MyAction<int, int>(this.OnKeyF3));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F2, new MyAction<int, int>(this.OnKeyF2));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.F1, new MyAction<int, int>(this.OnKeyF1));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.B, new MyAction<int, int>(this.OnKeyB));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.Z, new MyAction<int, int>(this.OnKeyZ));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.X, new MyAction<int, int>(this.OnKeyX));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.Space, new MyAction<int, int>(this.OnKeySpace));
            GfxForLogicThread.ListenKeyboardEvent(Keyboard.Code.Period, new MyAction<int, int>(this.OnKeyPeriod));
            // OnGesture receives the event type and checks it against this same TouchEvent.Cesture
            // value.
            GfxForLogicThread.ListenTouchEvent(TouchEvent.Cesture, new MyAction<int, GestureArgs>(this.OnGesture));
        }
        internal void Tick()
        {
            // On the first call m_LastTickTime is still 0, so the first elapsed value is the full
            // timestamp.
            var now = TimeUtility.GetLocalMilliseconds();
            m_ElapsedTime = now - m_LastTickTime;
            m_LastTickTime = now;
            // In the state picked by these two WorldSystem checks, WASD is mapped to a point in a
            // unit square instead of moving the user, and the rest of Tick is skipped. Each axis
            // defaults to 0.5 and becomes 0.1 or 0.9; A wins over D and W wins over S. For
            // example, holding W and D sends (0.9, 0.1), and holding no key sends nothing.
            if (WorldSystem.Instance.nsjuod0BGr() && !WorldSystem.Instance.sgUu8KEdXm())
            {
                bool isKeyDown = false;
                float x = 0.5f;
                float y = 0.5f;
                if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.A))
                {
                    x = 0.1f;
                    isKeyDown = true;
                }
                else if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.D))
                {
                    x = 0.9f;
                    isKeyDown = true;
                }
                if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.W))
                {
                    y = 0.1f;
                    isKeyDown = true;
                }
                else if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.S))
                {
                    y = 0.9f;
                    isKeyDown = true;
                }
                if (isKeyDown)
                {
                    WorldSystem.Instance.oedCptgaZK(x,  y);
                }
                return;
            }
            // Everything below needs the local user; without one, no input state is updated this
            // frame, including the mouse positions.
            var user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            // Movement keys take priority: the joystick is polled only while no WASD key is held,
            // and not at all while move input is disabled.
            if (EnableMoveInput)
            {
                if (!IsKeyboardMoving())
                {
                    UpdateJoystick();
                }
            }
            // While the joystick is steering, the keyboard update is skipped so it cannot
            // overwrite the joystick's state and direction.
            if (!m_IsJoystickControl)
            {
                m_KeyboardStatus.UpdateKeyState(EnableMoveInput);
            }
            var moveInfo = user.GetMovementStateInfo();
            bool skillMoveEnded = false;
            // True only on the frame where the user was skill-moving last Tick and no longer is.
            if (m_LastSkillMoving && !moveInfo.IsSkillMoving)
            {
                skillMoveEnded = true;
            }
            if (m_KeyboardStatus.GetKeyState() == XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState.Pressed || m_KeyboardStatus.GetJoystickState() == XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState.Pressed)
            {
                // Work is done only when keys or joystick changed or on the first pressed frame;
                // holding steady input afterwards only keeps m_LastMoving true.
                if (m_KeyboardStatus.IsKeyChanged() || m_KeyboardStatus.IsJoystickChanged() || !m_LastMoving)
                {
                    // Direct input cancels any commanded move, patrol or pursuit and asks the
                    // skill controller to break the current skill.
                    StopAiCommand();
                    user.SkillController.AddBreakSkillTask();
                    // Movement uses the direction snapped to 16 steps, while facing below uses the
                    // raw direction, so a small turn can change facing without resending movement.
                    var moveDir = QuantizeDir(m_KeyboardStatus.GetDirection());
                    if (!m_LastMoving || !Geometry.IsSameFloat(moveDir, m_LastMoveDir))
                    {
                        moveInfo.SetMoveDir(moveDir);
                        moveInfo.IsMoving = true;
                        moveInfo.TargetPosition = Vector3.Zero;
                        // The room server receives only quantized move starts, and only when the
                        // snapped direction changes or movement begins.
                        if (WorldSystem.Instance.IsRunWithRoomServer())
                        {
                            TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SyncMoveStart(moveDir);
                        }
                    }
                    if (EnableRotateInput)
                    {
                        // Facing is reapplied when a skill move has just ended, on the first
                        // pressed frame, or when the raw direction changed.
                        if (skillMoveEnded || !m_LastMoving || !Geometry.IsSameFloat(m_KeyboardStatus.GetDirection(), m_LastDir))
                        {
                            moveInfo.SetFaceDir(m_KeyboardStatus.GetDirection());
                            moveInfo.SetWantFaceDir(m_KeyboardStatus.GetDirection());
                            if (WorldSystem.Instance.IsRunWithRoomServer())
                            {
                                TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SyncFace(m_KeyboardStatus.GetDirection());
                            }
                        }
                    }
                    // Stored even when nothing was resent, so the next comparison is made against
                    // the latest input.
                    m_LastDir = m_KeyboardStatus.GetDirection();
                    m_LastMoveDir = moveDir;
                }
                m_LastMoving = true;
            }
            else
            {
                // The stop actions run once, on the first released frame after moving.
                if (m_LastMoving)
                {
                    // Withdraws the break-skill request made in the pressed branch.
                    user.SkillController.CancelBreakSkillTask();
                    user.GetMovementStateInfo().IsMoving = false;
                    LogSystem.Info("PlayerControl: the player stops at ({0}, {1})", moveInfo.PositionX, moveInfo.PositionZ);
                    if (WorldSystem.Instance.IsRunWithRoomServer())
                    {
                        TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SyncMoveStop();
                    }
                    if (EnableRotateInput)
                    {
                        // Facing is restored to the last input direction only after a skill move
                        // ends; otherwise it is left as it is.
                        if (skillMoveEnded)
                        {
                            moveInfo.SetFaceDir(m_LastDir);
                            moveInfo.SetWantFaceDir(m_LastDir);
                            if (WorldSystem.Instance.IsRunWithRoomServer())
                            {
                                TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SyncFace(m_LastDir);
                            }
                        }
                    }
                }
                m_LastMoving = false;
            }
            // Updated every frame, so the skillMoveEnded edge above is seen exactly once.
            m_LastSkillMoving = moveInfo.IsSkillMoving;
            m_LastMousePos = m_CurMousePos;
            m_CurMousePos.X = GfxForLogicThread.GetMouseX();
            m_CurMousePos.Y = GfxForLogicThread.GetMouseY();
            // Once the AI is back in kControl the remembered tap target is dropped, so tapping the
            // same object again issues a new attack.
            var aiInfo = user.GetAiStateInfo();
            if (aiInfo != null)
            {
                if ((int) UserStateType.kControl == aiInfo.CurState)
                {
                    m_LastSelectedTarget = -1;
                }
            }
        }
        /// <summary>
        /// Cancels an AI-driven move, patrol or pursuit command and leaves other AI states alone.
        /// It clears the timer, the target and the command data for all three kinds, switches to
        /// kControl, then sends a message to the story manager.
        /// </summary>
        private void StopAiCommand()
        {
            var user = WorldSystem.Instance.GetLocalUserInfo();
            if (user != null)
            {
                var aiInfo = user.GetAiStateInfo();
                if ((int) UserStateType.kMoveCommand == aiInfo.CurState || (int) UserStateType.kPatrolCommand == aiInfo.CurState || aiInfo.CurState == (int) UserStateType.kPursuitCommand)
                {
                    aiInfo.Time = 0L;
                    aiInfo.Target = 0;
                    aiInfo.AiDatas.RemoveData<AiData_ForMoveCommand>();
                    aiInfo.AiDatas.RemoveData<AiData_ForPursuitCommand>();
                    aiInfo.AiDatas.RemoveData<AiData_ForPatrolCommand>();
                    aiInfo.ChangeToState((int) UserStateType.kControl);
                    V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().SendMessage(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(27778), new object[0]);
                }
            }
        }
        /// <summary>
        /// Snaps an angle in radians to the nearest of 16 directions spaced π/8 apart. It counts
        /// π/16 half-steps, then adds one and halves to round, and the modulo folds the top sector
        /// back to 0. For example, 1.0 gives 5, (5+1)%32 = 6 and 6/2 = 3, so the result is 3·π/8 ≈
        /// 1.178. An input of 6.2 gives 31, (31+1)%32 = 0, so the result is 0.
        /// </summary>
        private float QuantizeDir(float a)
        {
            int b = (int)(a / 0.19634955f);
            b = (b + 1) % 32;
            b /= 2;
            return b * 0.3926991f;
        }
        /// <summary>
        /// True if any of W, A, S or D is held; Tick uses it to skip joystick polling while keys
        /// are moving the user.
        /// </summary>
        private bool IsKeyboardMoving()
        {
            bool a = false;
            if (GfxForLogicThread.IsKeyPressed(Keyboard.Code.W) || GfxForLogicThread.IsKeyPressed(Keyboard.Code.A) || GfxForLogicThread.IsKeyPressed(Keyboard.Code.S) || GfxForLogicThread.IsKeyPressed(Keyboard.Code.D))
            {
                a = true;
            }
            return a;
        }
        /// <summary>
        /// Reads the joystick angle and target position and passes them to UpdateJoystickStatus. A
        /// negative angle is shifted by 2π, so -1.5708 becomes about 4.7124 and the stored
        /// direction is non-negative.
        /// </summary>
        private void UpdateJoystick()
        {
            UserInfo a = WorldSystem.Instance.GetLocalUserInfo();
            if (a == null)
            {
                return;
            }
            float num = GfxForLogicThread.GetJoystickDir();
            if (num < 0f)
            {
                num += this.m_TwoPi;
            }
            Vector3 tarPos = new Vector3(GfxForLogicThread.GetJoystickTargetPosX(), GfxForLogicThread.GetJoystickTargetPosY(), GfxForLogicThread.GetJoystickTargetPosZ());
            this.UpdateJoystickStatus(a, tarPos, num);
        }
        private void OnKeyF3(int key, int what)
        {
        }
        private void OnKeyF5(int key, int what)
        {
        }
        private void OnKeyF4(int key, int what)
        {
        }
        private void OnKeyF7(int key, int what)
        {
        }
        private void OnKeyF11(int key, int what)
        {
        }
        private void OnKeyF10(int key, int what)
        {
        }
        private void OnKeyF6(int key, int what)
        {
        }
        private void OnKeyHome(int key, int what)
        {
        }
        private void OnKeyEnd(int key, int what)
        {
        }
        private void OnKeyDelete(int key, int what)
        {
        }
        private void OnKeyF12(int key, int what)
        {
        }
        private void OnKeyF9(int key, int what)
        {
        }
        /// <summary>
        /// Acts only when what is 0 and both a current lobby role and a local user exist. It
        /// creates an NPC from the user's current partner, stores that NPC's id as PartnerId and
        /// passes the id on. If the partner's born skill id is above 0, it adds that skill and
        /// force-starts it.
        /// </summary>
        private void SummonPartner(int key, int what)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            if (what == 0)
            {
                PartnerInfo partnerInfo = user.GetCurPartner();
                if (partnerInfo != null)
                {
                    NpcInfo partner = WorldSystem.Instance.CreateNpcFromRobot(user, partnerInfo, 1.0f);
                    if (partner != null)
                    {
                        user.PartnerId = partner.GetId();
                        euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(partner.GetId());
                        if (partnerInfo.BornSkill > 0)
                        {
                            var bornSkill = new SkillInfo(partnerInfo.BornSkill, 0);
                            partner.GetSkillStateInfo().AddSkill(bornSkill);
                            partner.SkillController.ForceStartSkill(partnerInfo.BornSkill);
                        }
                    }
                }
            }
        }
        private void OnKeyF2(int key, int what)
        {
        }
        private void OnKeyF1(int key, int what)
        {
        }
        private void OnKeyB(int key, int what)
        {
        }
        private void OnKeyZ(int key, int what)
        {
        }
        private void OnKeyX(int key, int what)
        {
        }
        private void OnKeySpace(int key, int what)
        {
        }
        private void OnKeyPeriod(int key, int what)
        {
        }
        /// <summary>
        /// Halts movement and returns the AI to kControl, clearing its timers and found path. The
        /// general self-AI data is created on demand so its path can always be cleared. That data
        /// is fetched from the user's own AI info, while the timer reset and state change use the
        /// aiInfo argument.
        /// </summary>
        private void StopMoveAndControl(UserInfo user, UserAiStateInfo aiInfo)
        {
            if (user == null)
            {
                return;
            }
            if (aiInfo == null)
            {
                return;
            }
            AiData_UserSelf_General data = user.GetAiStateInfo().AiDatas.GetData<AiData_UserSelf_General>();
            if (data == null)
            {
                data = new AiData_UserSelf_General();
                user.GetAiStateInfo().AiDatas.AddData<AiData_UserSelf_General>(data);
            }
            user.GetMovementStateInfo().IsMoving = false;
            aiInfo.Time = 0L;
            data.Time = 0L;
            data.FoundPath.Clear();
            aiInfo.ChangeToState((int)UserStateType.kControl);
        }
        /// <summary>
        /// Maps a joystick or tap target into m_KeyboardStatus: a zero target means released and
        /// anything else means pressed. The changed flag is raised when the pressed state flips or
        /// the direction differs from m_LastDir, and Tick then resends move and facing. If the
        /// user's view reports IsGfxMoveControl and the target is zero, the method returns early
        /// and state is left untouched.
        /// </summary>
        private void UpdateJoystickStatus(UserInfo user, Vector3 targetPos, float dir)
        {
            var view = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(user.GetId());
            if (view != null)
            {
                if (view.wbD87p9c2N().IsGfxMoveControl && Geometry.IsSamePoint(Vector3.Zero, targetPos))
                {
                    return;
                }
            }
            XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState keyState = (XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState)(Geometry.IsSamePoint(Vector3.Zero, targetPos) ? XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState.Released : XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState.Pressed);
            m_KeyboardStatus.SetJoystickChanged(m_KeyboardStatus.GetJoystickState() != keyState || !Geometry.IsSameFloat(m_LastDir, dir));
            m_KeyboardStatus.SetJoystickState(keyState);
            m_KeyboardStatus.SetDirection(dir);
            if (Geometry.IsSamePoint(Vector3.Zero, targetPos))
            {
                m_KeyboardStatus.SetJoystickState(XOIDQe9kJdqima26tcf.KeyboardStatus.KeyState.Released);
                m_IsJoystickControl = false;
            }
            else
            {
                m_IsJoystickControl = true;
            }
        }
        /// <summary>
        /// 服务器纠正的位置（移动遇到阻挡后）：逻辑位置与表现层对象都移到(x, z)，高度不变。
        /// </summary>
        internal void RespondResultPosition(float x, float z)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user != null)
            {
                user.GetMovementStateInfo().SetPosition2D(x, z);
                GfxForLogicThread.UpdateGameObjectLocalPosition2D(user.GetId(), x, z);
            }
        }
        /// <summary>
        /// Sets up an AI move command from the user's position to target, with target appended
        /// after the found path as the final waypoint. Existing move-command data is reused if
        /// present. In either case the waypoints, index, finish time and finish flag are reset
        /// before the state switches to kMoveCommand.
        /// </summary>
        internal void PathToTarget(Vector3 target)
        {
            var user = WorldSystem.Instance.GetLocalUserInfo();
            if (user != null)
            {
                var path = user.SpatialSystem.FindPath(user.GetMovementStateInfo().GetPosition3D(), target);
                path.Add(target);
                var aiInfo = user.GetAiStateInfo();
                var data = aiInfo.AiDatas.GetData<AiData_ForMoveCommand>();
                if (data == null)
                {
                    data = new AiData_ForMoveCommand(path);
                    aiInfo.AiDatas.AddData<AiData_ForMoveCommand>(data);
                }
                data.WayPoints = path;
                data.Index = 0;
                data.EstimateFinishTime = 0f;
                data.IsFinish = false;
                aiInfo.ChangeToState((int) UserStateType.kMoveCommand);
            }
        }
        /// <summary>
        /// Starts an AI move to a world point for a living user. Vector3.Zero means no target here,
        /// as in the joystick and attack methods, and is ignored. Current movement is stopped
        /// first, so kMove begins with cleared timers and path.
        /// </summary>
        private void MoveTo(Vector3 targetPos)
        {
            var user = WorldSystem.Instance.GetLocalUserInfo();
            if (user != null)
            {
                if (!user.IsDead())
                {
                    if (Vector3.Zero == targetPos)
                    {
                        return;
                    }
                    var aiInfo = user.GetAiStateInfo();
                    if (aiInfo != null)
                    {
                        StopMoveAndControl(user, aiInfo);
                    }
                    aiInfo.TargetPos = targetPos;
                    aiInfo.ChangeToState((int) UserStateType.kMove);
                }
            }
        }
        /// <summary>
        /// float.NegativeInfinity means no direction was given; any other value sets face, desired
        /// face and move direction to the same angle.
        /// </summary>
        private void SetDir(UserInfo user, float dir)
        {
            if (user != null)
            {
                if (float.NegativeInfinity != dir)
                {
                    user.GetMovementStateInfo().SetFaceDir(dir);
                    user.GetMovementStateInfo().SetWantFaceDir(dir);
                    user.GetMovementStateInfo().SetMoveDir(dir);
                }
            }
        }
        /// <summary>
        /// Stops movement and clears every attack field (target, attacked flag, timer, target
        /// position and range) before returning to kControl.
        /// </summary>
        private void ResetAttack(UserInfo user, UserAiStateInfo aiInfo)
        {
            if (user == null)
            {
                return;
            }
            if (aiInfo == null)
            {
                return;
            }
            StopMoveAndControl(user, aiInfo);
            aiInfo.Target = 0;
            aiInfo.IsAttacked = false;
            aiInfo.Time = 0L;
            aiInfo.TargetPos = Vector3.Zero;
            aiInfo.AttackRange = 0.0f;
            aiInfo.ChangeToState((int) UserStateType.kControl);
        }
        /// <summary>
        /// Attacks a ground point: ResetAttack clears the earlier attack state, then the point and
        /// range are set and the state switches to kAttack. A zero point is ignored.
        /// </summary>
        private void AttackPos(UserInfo user, Vector3 targetPos, float attackRange)
        {
            if (user != null)
            {
                if (Vector3.Zero != targetPos)
                {
                    var aiInfo = user.GetAiStateInfo();
                    ResetAttack(user, aiInfo);
                    aiInfo.Time = 0L;
                    aiInfo.TargetPos = targetPos;
                    aiInfo.AttackRange = attackRange;
                    aiInfo.IsAttacked = false;
                    aiInfo.ChangeToState((int) UserStateType.kAttack);
                }
            }
        }
        /// <summary>
        /// Attacks an object id unless it equals m_LastSelectedTarget, so repeated taps on the same
        /// object do not restart the attack. Movement is stopped only when the AI is in plain
        /// kMove; other states switch straight to kAttack.
        /// </summary>
        private void AttackTarget(UserInfo user, int targetId, float attackRange)
        {
            if (user != null)
            {
                if (m_LastSelectedTarget != targetId)
                {
                    var aiInfo = user.GetAiStateInfo();
                    if ((int)UserStateType.kMove == aiInfo.CurState)
                    {
                        StopMoveAndControl(user, aiInfo);
                    }
                    aiInfo.Time = 0L;
                    aiInfo.Target = targetId;
                    aiInfo.IsAttacked = false;
                    aiInfo.AttackRange = attackRange;
                    aiInfo.ChangeToState((int) UserStateType.kAttack);
                }
            }
        }
        /// <summary>
        /// Acts on gestures only while the skill controller is in touch mode. Any exception is
        /// caught and logged with its message and stack trace, so none leaves this callback.
        /// </summary>
        private void OnGesture(int eventType, GestureArgs args)
        {
            try
            {
                var user = WorldSystem.Instance.GetLocalUserInfo();
                if (user == null)
                {
                    return;
                }
                if (args == null)
                {
                    return;
                }
                int userId = user.GetId();
                euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(userId);
                var skillController = user.SkillController;
                if (skillController != null)
                {
                    if (skillController.GetSkillControlMode() != SkillControlMode.kTouch)
                    {
                        return;
                    }
                }
                if (eventType == (int) TouchEvent.Cesture)
                {
                    var gestureName = args.name;
                    // Single tap: a negative selectedObjID means the ground was tapped, otherwise
                    // it is the id of the tapped object.
                    if (GestureEvent.OnSingleTap.ToString() == gestureName)
                    {
                        if (EnableMoveInput)
                        {
                            // Pure client and PvE scenes act locally through AI states; other
                            // scenes act only when a room server is in use, and then mostly send
                            // requests.
                            if (WorldSystem.Instance.IsPureClientScene() || WorldSystem.Instance.IsPveScene())
                            {
                                // Ground tap: touch input moves to the point and joystick input
                                // updates the joystick state. Both also set direction from
                                // args.towards.
                                if (args.selectedObjID < 0)
                                {
                                    skillController.AddBreakSkillTask();
                                    if (InputType.Touch == args.inputType)
                                    {
                                        MoveTo(new Vector3(args.airWelGamePosX, args.airWelGamePosY, args.airWelGamePosZ));
                                    }
                                    else
                                    {
                                        if (InputType.Joystick == args.inputType)
                                        {
                                            UpdateJoystickStatus(user, new Vector3(args.airWelGamePosX, args.airWelGamePosY, args.airWelGamePosZ), args.towards);
                                        }
                                    }
                                    SetDir(user, args.towards);
                                }
                                else
                                {
                                    AttackTarget(user, args.selectedObjID, args.attackRange);
                                }
                                // Recorded after AttackTarget, so its repeat check compares with
                                // the previous tap; a ground tap stores a negative id.
                                m_LastSelectedTarget = args.selectedObjID;
                            }
                            else
                            {
                                // Touch moves and object attacks are only sent to the server here.
                                // Joystick input still updates the local joystick state and breaks
                                // the current skill.
                                if (WorldSystem.Instance.IsRunWithRoomServer())
                                {
                                    if (args.selectedObjID < 0)
                                    {
                                        if (InputType.Touch == args.inputType)
                                        {
                                            TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SyncMoveToPos(new Vector3(args.airWelGamePosX, args.airWelGamePosY, args.airWelGamePosZ));
                                        }
                                        else
                                        {
                                            if (InputType.Joystick == args.inputType)
                                            {
                                                UpdateJoystickStatus(user, new Vector3(args.airWelGamePosX, args.airWelGamePosY, args.airWelGamePosZ), args.towards);
                                                skillController.AddBreakSkillTask();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SyncMoveToAttack(args.selectedObjID, args.attackRange);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Starting a skill stops a plain kMove; other AI states are left as they
                        // are.
                        if (GestureEvent.OnSkillStart.ToString() == gestureName)
                        {
                            if (user != null)
                            {
                                var aiInfo = user.GetAiStateInfo();
                                if ((int)UserStateType.kMove == aiInfo.CurState)
                                {
                                    StopMoveAndControl(user, aiInfo);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The format string is fetched by id, and the exception message and stack trace
                // are passed as its arguments.
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2736), new object[]
                {
                    ex.Message,
                    ex.StackTrace
                }
                );
            }
        }
    }
}
