using System;
using ScriptRuntime;
using Xunit;

namespace MitaTec.Tests
{
    public class AiTests
    {
        [Fact]
        public void ChasingUserHeadsForItsTargetAndRestsInWanderOnceDead()
        {
            UserInfo user = new UserInfo(1);
            user.GetActualProperty().SetHpMax(Operate_Type.OT_Absolute, 100);
            user.SetHp(Operate_Type.OT_Absolute, 100);
            user.GetMovementStateInfo().SetPosition(0, 0, 0);
            user.GetMovementStateInfo().TargetPosition = new Vector3(3, 0, 4);
            UserChaseLogic.UserChaseStateLogic logic = new UserChaseLogic.UserChaseStateLogic();
            AiCommandDispatcher dispatcher = new AiCommandDispatcher();

            logic.Execute(user, dispatcher, 20);

            Assert.True(user.GetMovementStateInfo().IsMoving);
            Assert.Equal((float)Math.Atan2(3, 4), user.GetMovementStateInfo().GetMoveDir(), 4);

            user.SetHp(Operate_Type.OT_Relative, -100);
            logic.Execute(user, dispatcher, 20);

            Assert.False(user.GetMovementStateInfo().IsMoving);
            Assert.Equal((int)AiStateId.Wander, user.GetAiStateInfo().CurState);
        }

        [Fact]
        public void HeldNpcStaysStillWhateverItsTarget()
        {
            NpcInfo npc = new NpcInfo(10001);
            npc.GetMovementStateInfo().IsMoving = true;
            NpcHoldLogic.NpcHoldStateLogic logic = new NpcHoldLogic.NpcHoldStateLogic();

            logic.Execute(npc, new AiCommandDispatcher(), 20);

            Assert.False(npc.GetMovementStateInfo().IsMoving);
            Assert.Equal((int)AiStateId.Wander, npc.GetAiStateInfo().CurState);
        }

        [Fact]
        public void NpcOnAMoveCommandWalksItsWayPointsThenGoesIdle()
        {
            NpcInfo npc = new NpcInfo(10002);
            npc.GetMovementStateInfo().SetPosition(0, 0, 0);
            AiData_ForMoveCommand move = new AiData_ForMoveCommand();
            move.WayPoints.Add(new Vector3(0, 0, 5));
            move.WayPoints.Add(new Vector3(5, 0, 5));
            npc.GetAiStateInfo().AiDatas.AddData(move);
            NpcChaseLogic.NpcChaseStateLogic logic = new NpcChaseLogic.NpcChaseStateLogic();
            AiCommandDispatcher dispatcher = new AiCommandDispatcher();
            logic.Execute(npc, dispatcher, 20);
            npc.GetAiStateInfo().ChangeToState((int)AiStateId.RunTo);

            logic.Execute(npc, dispatcher, 20);
            Assert.True(npc.GetMovementStateInfo().IsMoving);
            Assert.Equal(0f, npc.GetMovementStateInfo().GetMoveDir(), 4);

            npc.GetMovementStateInfo().SetPosition(0, 0, 5);
            logic.Execute(npc, dispatcher, 20);
            Assert.Equal((float)(Math.PI / 2), npc.GetMovementStateInfo().GetMoveDir(), 4);

            npc.GetMovementStateInfo().SetPosition(5, 0, 5);
            logic.Execute(npc, dispatcher, 20);
            Assert.False(npc.GetMovementStateInfo().IsMoving);
            Assert.True(move.IsFinish);
            Assert.Equal((int)AiStateId.Idle, npc.GetAiStateInfo().CurState);
        }
    }
}
