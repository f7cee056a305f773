/*
 * Moves a user-controlled character toward its movement target, using the same state pattern as
 * the NPC logic. Only three states have handlers: CreateGroup, Idle and Wander. CreateGroup stops
 * the user and enters Idle. Idle turns the user toward the target at most once per period of just
 * over 10 ms of accumulated time. A dead user is stopped and moved to Wander, which is empty.
 * Initialisation resets only the timer and target; no home position is stored.
 */
using MitaTec;
using ScriptRuntime;

namespace UserChaseLogic
{
    class UserChaseStateLogic : AbstractUserStateLogic
    {
        protected override void OnInitStateHandlers()
        {
            SetStateHandler((int)AiStateId.CreateGroup, OnUserCreateGroup);
            SetStateHandler((int)AiStateId.Idle, OnUserIdle);
            SetStateHandler((int)AiStateId.Wander, OnUserWander);
        }

        /// <summary>
        /// 初始化状态处理函数
        /// </summary>
        protected override void OnStateLogicInit(UserInfo user, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            UserAiStateInfo aiStateInfo = user.GetAiStateInfo();

            // Zeroing Time means the first steering happens once more than 10 ms has built up
            // after initialisation.
            aiStateInfo.Time = 0;
            aiStateInfo.Target = 0;
        }

        /// <summary>
        /// 创建npc族状态
        /// </summary>
        /// <param name="user"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnUserCreateGroup(UserInfo user, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
            MovementStateInfo movementStateInfo = user.GetMovementStateInfo();

            movementStateInfo.IsMoving = false;
            // The user is stopped before entering Idle; Idle restarts movement only when the
            // target is not near.
            ChangeToState(user, (int)AiStateId.Idle);
        }

        /// <summary>
        /// Idle状态
        /// </summary>
        /// <param name="user"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnUserIdle(UserInfo user, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            // The death check returns early, so the timer does not advance for a dead user.
            if (user.IsDead())
            {
                MovementStateInfo movementStateInfo = user.GetMovementStateInfo();
                movementStateInfo.IsMoving = false;
                ChangeToState(user, (int)AiStateId.Wander);
                return;
            }

            UserAiStateInfo stateInfo = user.GetAiStateInfo();

            stateInfo.Time += msDeltaTime;

            // With a 16 ms frame, Time reaches 16 on the first tick, which is past 10, so the user
            // steers on every frame. Slower ticks do not build up extra steering passes.
            if (stateInfo.Time > 10)
            {
                stateInfo.Time = 0;
                Vector3 userPos = user.GetMovementStateInfo().GetPosition3D();
                Vector3 targetPos = user.GetMovementStateInfo().TargetPosition;
                // Steering is skipped within 0.5 units of the target, so the user is not turned
                // back and forth while standing on the target point.
                if (!IsNear(userPos, targetPos))
                {
                    // The angle is worked out on the ground plane from the X and Z coordinates.
                    float angle = Geometry.GetYAngle(new Vector2(userPos.X, userPos.Z), new Vector2(targetPos.X, targetPos.Z));
                    user.GetMovementStateInfo().SetMoveDir(angle);
                    user.GetMovementStateInfo().IsMoving = true;
                }
            }
        }

        /// <summary>
        /// Wander状态
        /// </summary>
        /// <param name="user"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnUserWander(UserInfo user, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
        }

        /// <summary>
        /// The 0.25 limit is a squared radius of 0.5, and the boundary counts as near. Unlike the
        /// heading, Y is included, so a height gap alone can make the target count as far.
        /// </summary>
        private bool IsNear(Vector3 roleT, Vector3 targetPos)
        {
            bool isNear = false;
            float distanceSquare = Geometry.DistanceSquare(roleT, targetPos);
            if (distanceSquare <= 0.25f)
            {
                isNear = true;
            }
            return isNear;
        }
    }
}
