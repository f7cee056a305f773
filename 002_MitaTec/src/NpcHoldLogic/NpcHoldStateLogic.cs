/*
 * Keeps an NPC stationary. Every handler clears the movement flag. CreateGroup, Idle and RunTo
 * each switch straight to Wander. Wander only stops the NPC again on each tick, so the NPC ends up
 * parked there. Initialisation resets the timer and target and records the current position as
 * home, the same values the chase logic sets.
 */
using MitaTec;

namespace NpcHoldLogic
{
    class NpcHoldStateLogic : AbstractNpcStateLogic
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

            // The home position is taken from wherever the NPC stands when the logic starts.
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
            // Creation goes directly to Wander, skipping Idle.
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
            // Idle is left on its first tick, so an NPC put into Idle is stopped and moved to
            // Wander at once.
            movementStateInfo.IsMoving = false;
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
            MovementStateInfo movementStateInfo = npc.GetMovementStateInfo();
            // The flag is forced false on every tick, so movement started by anything else while
            // in Wander lasts at most until the next update.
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

            // A RunTo state does not move the NPC here: its first tick stops it and returns it to
            // Wander.
            movementStateInfo.IsMoving = false;
            ChangeToState(npc, (int)AiStateId.Wander);
        }
    }
}
