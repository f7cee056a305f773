/*
 * Makes an NPC halt and stay halted. Handlers are registered for four states. CreateGroup, Idle
 * and RunTo clear the movement flag and redirect to Wander. Wander keeps clearing the flag without
 * leaving, so after at most one redirect the NPC stays in Wander, not moving. Initialisation
 * zeroes the timer and target and stores the starting position as home.
 */
using MitaTec;

namespace NpcStopLogic
{
    class NpcStopStateLogic : AbstractNpcStateLogic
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

            // The timer and target are zeroed here whenever the logic is initialised for an NPC.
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
            // Clearing IsMoving before the switch means the NPC is already stopped when Wander
            // first runs.
            ChangeToState(npc, (int)AiStateId.Wander);
        }

        /// <summary>
        /// Idle状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcIdle(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
            MovementStateInfo movementStateInfo = npc.GetMovementStateInfo();

            movementStateInfo.IsMoving = false;
            // Idle does no timing or steering here; it only forwards to Wander.
            ChangeToState(npc, (int)AiStateId.Wander);
        }

        /// <summary>
        /// Wander状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcWander(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();

            MovementStateInfo movementStateInfo = npc.GetMovementStateInfo();
            // This is the steady state: the handler changes nothing but the movement flag, so the
            // NPC stays in Wander and stays stopped.
            movementStateInfo.IsMoving = false;
        }

        /// <summary>
        /// RunTo状态
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="aiCommandDispatcher"></param>
        /// <param name="msDeltaTime"></param>
        private void OnNpcRunTo(NpcInfo npc, AiCommandDispatcher aiCommandDispatcher, long msDeltaTime)
        {
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
            MovementStateInfo movementStateInfo = npc.GetMovementStateInfo();

            movementStateInfo.IsMoving = false;
            // A move command that puts the NPC into RunTo is undone on the next tick.
            ChangeToState(npc, (int)AiStateId.Wander);
        }
    }
}
