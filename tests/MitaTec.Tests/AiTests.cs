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
    }
}
