/*
 * Drives a chasing NPC through four AI states: each state id is bound to one handler here, and the
 * base class calls the handler for the NPC's current state on each update. Initialisation resets
 * the per-NPC timer and target and records the current position as home. CreateGroup stops the NPC
 * and hands over to Idle, where it is steered toward the movement target at most once per 10 ms
 * period. A dead NPC is stopped and parked in Wander, whose handler does nothing. RunTo is handled
 * entirely by the shared move-command routine.
 */
using MitaTec;
using ScriptRuntime;

namespace NpcChaseLogic
{
    class NpcChaseStateLogic : AbstractNpcStateLogic
    {
        protected override void OnInitStateHandlers()
        {
            SetStateHandler((int)AiStateId.CreateGroup, OnNpcCreateGroup);
            SetStateHandler((int)AiStateId.Idle, OnNpcIdle);
            SetStateHandler((int)AiStateId.Wander, OnNpcWander);
            SetStateHandler((int)AiStateId.RunTo, OnNpcRunTo);
        }

	    /// <summary>
	    /// 初始化状态处理函数
	    /// </summary>
        protected override void OnStateLogicInit(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();

            // Time is the accumulator that Idle uses to limit how often the heading is recomputed.
            aiStateInfo.Time = 0;
            aiStateInfo.HomePos = npc.GetMovementStateInfo().GetPosition3D();
            aiStateInfo.Target = 0;
        }

        /// <summary>
        /// 创建npc族状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcCreateGroup(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
            MovementStateInfo movementStateInfo = npc.GetMovementStateInfo();

            movementStateInfo.IsMoving = false;
            // The movement flag is cleared before the switch, so the NPC enters Idle standing
            // still.
            ChangeToState(npc, (int)AiStateId.Idle);
        }

        /// <summary>
        /// Idle状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcIdle(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {

            // The dead check comes before any steering, so a dead NPC never gets a new heading.
            if (npc.IsDead())
            {
                MovementStateInfo movementStateInfo = npc.GetMovementStateInfo();
                movementStateInfo.IsMoving = false;
                ChangeToState(npc, (int)AiStateId.Wander);
                return;
            }

            NpcAiStateInfo stateInfo = npc.GetAiStateInfo();

            // With 6 ms frames, Time goes 6, then 12; 12 > 10, so it resets to 0 and steering
            // runs. Any time past 10 is dropped, not carried over.
            stateInfo.Time += msDeltaTime;

            if (stateInfo.Time > 10)
            {
                stateInfo.Time = 0;
                Vector3 NpcPos = npc.GetMovementStateInfo().GetPosition3D();
                Vector3 HomePos = stateInfo.HomePos;
                Vector3 targetPos = npc.GetMovementStateInfo().TargetPosition;
                if (!IsNear(NpcPos, targetPos))
                {
                    // The heading uses only X and Z, so the height difference does not affect the
                    // angle.
                    float angle = Geometry.GetYAngle(new Vector2(NpcPos.X, NpcPos.Z), new Vector2(targetPos.X, targetPos.Z));
                    npc.GetMovementStateInfo().SetMoveDir(angle);
                    // This handler only ever sets IsMoving to true; once the NPC is within range
                    // it leaves the flag as it is.
                    npc.GetMovementStateInfo().IsMoving = true;
                }
            }
        }

        /// <summary>
        /// Wander状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcWander(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
        }

        /// <summary>
        /// RunTo状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcRunTo(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            // All RunTo behaviour, including any later state change, comes from the shared
            // routine, which is given this logic instance.
            AiLogicUtility.DoMoveCommandState(npc, aiCommandDispatcher, msDeltaTime, this);
        }

        /// <summary>
        /// Squared distance is compared with 0.25, which is a radius of 0.5 and needs no square
        /// root. The comparison is inclusive and uses all three axes: an offset of (0.3, 0, 0.4)
        /// gives exactly 0.25 and counts as near.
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
