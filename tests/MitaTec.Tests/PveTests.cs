using System;
using System.IO;
using MitaTec;
using ScriptRuntime;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class PveTests
    {

        /// <summary>
        /// Scene 1101 of Data/ is a PvE scene the client runs alone: a wall between the player's
        /// spawn point and a melee npc whose AI (Npc_BossCommon) chases and hits.
        /// </summary>
        [Fact]
        public void NpcOfAPureClientPveSceneWalksTheSpatialPathAroundTheWallAndItsSkillTakesThePlayersHp()
        {
            string home = HomePath.CurHomePath;
            RoleInfo oldRole = LobbyClient.Instance.CurrentRole;
            try
            {
                WorldSystem world = TestData.StartWorld(new RoleInfo());
                world.CampId = (int)CampDef.CAMP_PLAYER;

                Assert.True(world.ChangeScene(1101, true));
                UserInfo player = null;
                NpcInfo npc = null;
                bool throughGap = false;
                for (int i = 0; i < 200 && (null == player || player.Hp == player.GetActualProperty().HpMax); ++i)
                {
                    System.Threading.Thread.Sleep(45);
                    world.Update();
                    // The local host player is user 1.
                    player = world.UserManager.GetUserInfo(1);
                    npc = world.NpcManager.GetNpcInfoByUnitId(2);
                    if (null != npc)
                    {
                        // The map's wall stands at x 5..6 below z 9: the npc walks around it.
                        Vector3 at = npc.GetMovementStateInfo().GetPosition3D();
                        Assert.True(at.X < 5 || at.X > 6 || at.Z > 9);
                        throughGap |= at.X > 5 && at.X < 6;
                    }
                }
                Assert.True(throughGap);
                // One hit of damage impact 380101: the npc's attack less the player's defence.
                int damage = npc.GetActualProperty().AttackBase - player.GetActualProperty().ADefenceBase;
                Assert.True(damage > 0);
                Assert.Equal(player.GetActualProperty().HpMax - damage, player.Hp);
                Assert.Equal(npc.GetId(), player.GetSkillStateInfo().GetImpactInfoById(380101).m_ImpactSenderId);
            }
            finally
            {
                HomePath.CurHomePath = home;
                LobbyClient.Instance.CurrentRole = oldRole;
            }
        }

        /// <summary>
        /// Scene 1101 entered as the lobby's match answer enters it, until the player stands and
        /// the npc has come within the hero skills' range (4).
        /// </summary>
        private static WorldSystem EnterPveScene(out UserInfo player, out NpcInfo npc)
        {
            WorldSystem world = TestData.StartWorld(new RoleInfo());
            world.CampId = (int)CampDef.CAMP_PLAYER;
            Assert.True(world.ChangeScene(1101, true));
            player = null;
            npc = null;
            for (int i = 0; i < 200 && (null == npc || Geometry.Distance(npc.GetMovementStateInfo().GetPosition3D(), player.GetMovementStateInfo().GetPosition3D()) > 3.5f); ++i)
            {
                Pass(world);
                player = world.UserManager.GetUserInfo(1);
                npc = world.NpcManager.GetNpcInfoByUnitId(2);
            }
            Assert.NotNull(npc);
            return world;
        }

        private static void Pass(WorldSystem world)
        {
            System.Threading.Thread.Sleep(45);
            LogicForGfxThread.TickLogic();
            world.Update();
        }

        /// <summary>
        /// The skill bar's push reaches the local player's skill of that slot (the hero's fixed
        /// skill 160211 from Data/), whose impact 160201 takes the npc's hit points by the damage
        /// rule and ends after its row's 500 ms.
        /// </summary>
        [Fact]
        public void PlayerSkillFromTheSkillBarTakesTheNpcsHitPointsAndItsImpactEnds()
        {
            string home = HomePath.CurHomePath;
            RoleInfo oldRole = LobbyClient.Instance.CurrentRole;
            try
            {
                UserInfo player;
                NpcInfo npc;
                WorldSystem world = EnterPveScene(out player, out npc);
                int hp = npc.Hp;
                GfxModule.Skill.GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, SkillCategory.kSkillA, UnityEngine.Vector3.zero);
                Pass(world);

                Assert.Equal(160211, GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(player.GetId()));
                Assert.Equal(hp - (player.GetActualProperty().AttackBase - npc.GetActualProperty().ADefenceBase), npc.Hp);
                Assert.Equal(player.GetId(), npc.GetSkillStateInfo().GetImpactInfoById(160201).m_ImpactSenderId);
                for (int i = 0; i < 14; ++i)
                {
                    Pass(world);
                }
                Assert.Null(npc.GetSkillStateInfo().GetImpactInfoById(160201));
            }
            finally
            {
                HomePath.CurHomePath = home;
                LobbyClient.Instance.CurrentRole = oldRole;
            }
        }

        /// <summary>
        /// The auto-fight button turns the local player's AI to the auto fight, which casts the
        /// hero's skills at the npc until it takes damage; a second press turns it off.
        /// </summary>
        [Fact]
        public void AutoFightButtonMakesThePlayerAttackTheNpc()
        {
            string home = HomePath.CurHomePath;
            RoleInfo oldRole = LobbyClient.Instance.CurrentRole;
            UnityEngine.GameObject button = new UnityEngine.GameObject("AutoFight");
            try
            {
                UserInfo player;
                NpcInfo npc;
                WorldSystem world = EnterPveScene(out player, out npc);
                UIAutoFight autoFight = button.AddComponent<UIAutoFight>();
                autoFight.AutoFight();
                for (int i = 0; i < 100 && npc.Hp == npc.GetActualProperty().HpMax; ++i)
                {
                    Pass(world);
                }
                Assert.Equal((int)AiStateLogicId.UserSelf_Autofight, player.GetAiStateInfo().AiLogic);
                Assert.True(npc.Hp < npc.GetActualProperty().HpMax);
                Assert.Equal(player.GetId(), npc.GetSkillStateInfo().GetImpactInfoById(160201).m_ImpactSenderId);

                autoFight.AutoFight();
                Pass(world);
                Assert.Equal(0, player.GetAiStateInfo().AiLogic);
            }
            finally
            {
                UnityEngine.Object.Destroy(button);
                HomePath.CurHomePath = home;
                LobbyClient.Instance.CurrentRole = oldRole;
            }
        }
    }
}
