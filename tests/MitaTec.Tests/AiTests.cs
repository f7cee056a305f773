/*
 * Drives the game's AI state logics, impact system and skill controller directly, without an
 * engine loop. Each AI test builds a user or NPC, calls a state logic's Execute with an
 * AiCommandDispatcher and an elapsed interval, and then checks movement, AI state and AI data.
 * ImpactSystem and GfxSkillSystem are reached through their Instance singletons, so what one test
 * leaves in them is still there for the next. Impact expiry is checked against real time with a
 * sleep, not a simulated clock.
 */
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
            // Max hp is set before hp, so the user starts alive at 100 of 100.
            user.GetActualProperty().SetHpMax(Operate_Type.OT_Absolute, 100);
            user.SetHp(Operate_Type.OT_Absolute, 100);
            user.GetMovementStateInfo().SetPosition(0, 0, 0);
            // The target is 3 along x and 4 along z, 5 away; the expected direction Atan2(3, 4) ≈
            // 0.6435 rad is measured from +z toward +x.
            user.GetMovementStateInfo().TargetPosition = new Vector3(3, 0, 4);
            UserChaseLogic.UserChaseStateLogic logic = new UserChaseLogic.UserChaseStateLogic();
            AiCommandDispatcher dispatcher = new AiCommandDispatcher();

            logic.Execute(user, dispatcher, 20);

            Assert.True(user.GetMovementStateInfo().IsMoving);
            // The last argument compares to 4 decimal places.
            Assert.Equal((float)Math.Atan2(3, 4), user.GetMovementStateInfo().GetMoveDir(), 4);

            // A relative -100 takes hp from 100 to 0, and the next tick must stop the user and put
            // it in Wander.
            user.SetHp(Operate_Type.OT_Relative, -100);
            logic.Execute(user, dispatcher, 20);

            Assert.False(user.GetMovementStateInfo().IsMoving);
            Assert.Equal((int)AiStateId.Wander, user.GetAiStateInfo().CurState);
        }

        [Fact]
        public void PursuingUserKeepsItsLivingTargetAndItsPathWithADeadEnemyCloseBy()
        {
            // The users find each other through this context, and pathing uses its spatial system,
            // so both must be set before AddUser.
            SceneContextInfo context = new SceneContextInfo();
            UserManager users = new UserManager(16);
            context.UserManager = users;
            context.SpatialSystem = new DashFireSpatial.SpatialSystem();
            users.SetSceneContext(context);
            UserInfo self = users.AddUser(1);
            // This enemy never gets hp set, unlike the other two, and it sits 2 away, inside
            // AttackRange 3, so the logic has a nearby dead enemy it must not switch to.
            UserInfo dead = users.AddUser(1);
            UserInfo target = users.AddUser(1);
            self.SetCampId(1);
            dead.SetCampId(2);
            target.SetCampId(2);
            foreach (UserInfo user in new UserInfo[] { self, target })
            {
                user.GetActualProperty().SetHpMax(Operate_Type.OT_Absolute, 100);
                user.SetHp(Operate_Type.OT_Absolute, 100);
            }
            self.GetMovementStateInfo().SetPosition(0, 0, 0);
            dead.GetMovementStateInfo().SetPosition(2, 0, 0);
            // At 10 away the living target is beyond AttackRange 3, so the user must keep moving
            // toward it.
            target.GetMovementStateInfo().SetPosition(10, 0, 0);
            UserAiStateInfo info = self.GetAiStateInfo();
            info.ChangeToState((int)UserState.UserState_Cast_Spell);
            info.Target = target.GetId();
            info.AttackRange = 3;
            Ai.PursuitLogic.PursuitUserStateLogic logic = new Ai.PursuitLogic.PursuitUserStateLogic();

            // Each call passes 200 as the elapsed interval; the first finds the path.
            logic.Execute(self, new AiCommandDispatcher(), 200);
            logic.Execute(self, new AiCommandDispatcher(), 200);

            Assert.Equal(target.GetId(), info.Target);
            Assert.Equal((int)UserState.UserState_Cast_Spell, info.CurState);
            Assert.True(self.GetMovementStateInfo().IsMoving);
            // The path found on the first tick is still followed on the second, not dropped and found again.
            Assert.Equal(200, self.GetAiStateInfo().AiDatas.GetData<AiData_UserSelf_General>().FoundPath.UpdateTime);
        }

        [Fact]
        public void HeldNpcStaysStillWhateverItsTarget()
        {
            NpcInfo npc = new NpcInfo(10001);
            // Moving is preset so the test shows Hold stopping it.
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
            // Two waypoints: first straight along +z, then along +x.
            AiData_ForMoveCommand move = new AiData_ForMoveCommand();
            move.WayPoints.Add(new Vector3(0, 0, 5));
            move.WayPoints.Add(new Vector3(5, 0, 5));
            npc.GetAiStateInfo().AiDatas.AddData(move);
            NpcChaseLogic.NpcChaseStateLogic logic = new NpcChaseLogic.NpcChaseStateLogic();
            AiCommandDispatcher dispatcher = new AiCommandDispatcher();
            // This first tick comes before the state is RunTo; the waypoints are followed only
            // after the change below.
            logic.Execute(npc, dispatcher, 20);
            npc.GetAiStateInfo().ChangeToState((int)AiStateId.RunTo);

            logic.Execute(npc, dispatcher, 20);
            Assert.True(npc.GetMovementStateInfo().IsMoving);
            // Heading from (0,0,0) to (0,0,5) gives Atan2(0, 5) = 0.
            Assert.Equal(0f, npc.GetMovementStateInfo().GetMoveDir(), 4);

            npc.GetMovementStateInfo().SetPosition(0, 0, 5);
            logic.Execute(npc, dispatcher, 20);
            // Heading from (0,0,5) to (5,0,5) gives Atan2(5, 0) = π/2.
            Assert.Equal((float)(Math.PI / 2), npc.GetMovementStateInfo().GetMoveDir(), 4);

            // Standing on the last waypoint ends the move: it stops, marks the data finished and
            // goes Idle.
            npc.GetMovementStateInfo().SetPosition(5, 0, 5);
            logic.Execute(npc, dispatcher, 20);
            Assert.False(npc.GetMovementStateInfo().IsMoving);
            Assert.True(move.IsFinish);
            Assert.Equal((int)AiStateId.Idle, npc.GetAiStateInfo().CurState);
        }

        [Fact]
        public void ImpactSentThroughImpactSystemReplacesItsEarlierCopyAndEndsWithItsDuration()
        {
            ImpactLogicData row = new ImpactLogicData();
            row.Id = 90101;
            // The row is put straight into the provider's table so SendImpactToCharacter can find
            // id 90101; 90102 is never registered, so that send returns null.
            ImpactLogicDataProvider.Instance.ImpactLogicDataMgr.GetData()[row.Id] = row;
            NpcManager npcMgr = new NpcManager(4);
            SceneContextInfo scene = new SceneContextInfo();
            scene.NpcManager = npcMgr;
            npcMgr.SetSceneContext(scene);
            NpcInfo sender = scene.AddNpc(new Data_Unit());
            NpcInfo target = scene.AddNpc(new Data_Unit());

            ImpactSystem.Instance.SendImpactToCharacter(sender, row.Id, target.GetId(), 7, 500, Vector3.Zero, 0);
            // The same impact sent again, now with skill 8, replaces the copy sent with skill 7
            // rather than adding a second one.
            ImpactInfo impact = ImpactSystem.Instance.SendImpactToCharacter(sender, row.Id, target.GetId(), 8, 500, Vector3.Zero, 0);

            Assert.Single(target.GetSkillStateInfo().GetAllImpact());
            Assert.Equal(8, impact.m_SkillId);
            Assert.Equal(sender.GetId(), impact.m_ImpactSenderId);
            Assert.Null(ImpactSystem.Instance.SendImpactToCharacter(sender, 90102, target.GetId(), 8, 500, Vector3.Zero, 0));
            // A tick right after sending keeps the impact, since its 500 ms have not passed.
            ImpactSystem.Instance.Tick(target);
            Assert.Single(target.GetSkillStateInfo().GetAllImpact());
            // Sleeping 510 ms in real time puts the next tick past the 500 ms duration.
            System.Threading.Thread.Sleep(510);
            ImpactSystem.Instance.Tick(target);
            Assert.Empty(target.GetSkillStateInfo().GetAllImpact());
        }

        [Fact]
        public void PushedSkillStartsOnTheObjectNextTickAndABreakTaskInterruptsIt()
        {
            UserInfo user = new UserInfo(91);
            SkillInfo skill = new SkillInfo(90201);
            skill.Category = SkillCategory.kSkillA;
            skill.ConfigData = new SkillLogicData();
            skill.ConfigData.CastTime = 100f;
            user.GetSkillStateInfo().AddSkill(skill);
            // The controller casts through the shared GfxSkillSystem, so running skills are looked
            // up there by the user's id 91.
            user.SkillController = new SkillControl.UserSkillController(user, GfxModule.Skill.GfxSkillSystem.Instance);
            user.SkillController.Init();

            // Pushing only queues the skill: nothing runs until the next OnTick.
            user.SkillController.PushSkill(SkillCategory.kSkillA, new Vector3(1, 0, 1));
            Assert.Equal(0, GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(91));
            user.SkillController.OnTick();
            Assert.Equal(90201, GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(91));
            // The skill shows as activated only after a second tick.
            user.SkillController.OnTick();
            Assert.True(skill.IsSkillActivated);

            // The break also waits for a tick; it then interrupts the skill, deactivates it and
            // clears the running skill.
            user.SkillController.AddBreakSkillTask();
            user.SkillController.OnTick();

            Assert.True(skill.IsInterrupted);
            Assert.False(skill.IsSkillActivated);
            Assert.Equal(0, GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(91));
        }
    }
}
