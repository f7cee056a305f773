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
            try
            {
                WorldSystem world = TestData.StartWorld(new RoleInfo());
                world.CampId = (int)CampDef.CAMP_PLAYER;

                Assert.True(world.ChangeScene(1101, true));
                UserInfo player = null;
                NpcInfo npc = null;
                bool throughGap = false;
                for (int i = 0; i < 400 && (null == player || player.Hp == player.GetActualProperty().HpMax); ++i)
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
                TestData.NewProcess();
            }
        }

        /// <summary>
        /// From the start in the city, scene 1101 entered as the stage map enters a stage (ge_change_scene, then the
        /// lobby stand-in's SinglePVE answer), until its battle HUD shows, the player stands and the npc has come
        /// within the hero skills' range (4); then the check, given the player, the npc and FightUI.
        /// </summary>
        private static void InPveScene(Action<UserInfo, NpcInfo, UnityEngine.GameObject> check)
        {
            try
            {
                LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
                {
                    Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                    LogicForGfxThread.PublishLogicEvent("ge_change_scene", "game", 1101);
                    WorldSystem world = WorldSystem.Instance;
                    UserInfo player = null;
                    NpcInfo npc = null;
                    Assert.True(LobbyTests.Frames(() =>
                    {
                        player = world.GetLocalUserInfo();
                        npc = world.NpcManager.GetNpcInfoByUnitId(2);
                        return world.GetCurSceneId() == 1101 && UIManager.Instance.IsWindowVisible("FightUI") && null != player && null != npc
                            && Geometry.Distance(npc.GetMovementStateInfo().GetPosition3D(), player.GetMovementStateInfo().GetPosition3D()) <= 3.5f;
                    }, 15000));
                    check(player, npc, UIManager.Instance.GetWindowGoByName("FightUI"));
                });
            }
            finally
            {
                UIManager.Instance.UnLoadAllWindow();
            }
        }

        /// <summary>
        /// The skill bar's button reaches the local player's skill of that slot (the hero's fixed
        /// skill 160211 from Data/), whose impact 160201 takes the npc's hit points by the damage
        /// rule and ends after its row's 500 ms.
        /// </summary>
        [Fact]
        public void PlayerSkillFromTheSkillBarTakesTheNpcsHitPointsAndItsImpactEnds()
        {
            InPveScene((player, npc, fightUI) =>
            {
                int hp = npc.Hp;
                UICamera.Notify(fightUI.GetComponent<SkillBar>().skillButtons[0], "OnClick", null);
                Assert.True(LobbyTests.Frames(() => npc.Hp != hp, 3000));

                Assert.Equal(160211, GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(player.GetId()));
                Assert.Equal(hp - (player.GetActualProperty().AttackBase - npc.GetActualProperty().ADefenceBase), npc.Hp);
                Assert.Equal(player.GetId(), npc.GetSkillStateInfo().GetImpactInfoById(160201).m_ImpactSenderId);
                Assert.True(LobbyTests.Frames(() => null == npc.GetSkillStateInfo().GetImpactInfoById(160201), 3000));
            });
        }

        /// <summary>
        /// The skill bar's common attack button casts the hero's kAttack skill (160111 of its fixed
        /// skills in Data/), whose impact takes the npc's hit points.
        /// </summary>
        [Fact]
        public void CommonAttackButtonCastsTheHerosAttackSkillAndTakesTheNpcsHitPoints()
        {
            InPveScene((player, npc, fightUI) =>
            {
                int hp = npc.Hp;
                UICamera.Notify(fightUI.GetComponent<SkillBar>().CommonSkillGo, "OnClick", null);
                Assert.True(LobbyTests.Frames(() => npc.Hp < hp, 3000));
                Assert.Equal(160111, GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(player.GetId()));
            });
        }

        /// <summary>
        /// FightUI's auto-fight button turns the local player's AI to the auto fight, which casts the
        /// hero's skills at the npc until it takes damage; a second press turns it off.
        /// </summary>
        [Fact]
        public void AutoFightButtonMakesThePlayerAttackTheNpc()
        {
            InPveScene((player, npc, fightUI) =>
            {
                UnityEngine.GameObject button = fightUI.transform.Find("AutoFight").gameObject;
                UICamera.Notify(button, "OnClick", null);
                LobbyTests.Frames(() => npc.Hp < npc.GetActualProperty().HpMax, 5000);
                Assert.Equal((int)AiStateLogicId.UserSelf_Autofight, player.GetAiStateInfo().AiLogic);
                Assert.True(npc.Hp < npc.GetActualProperty().HpMax);
                Assert.Equal(player.GetId(), npc.GetSkillStateInfo().GetImpactInfoById(160201).m_ImpactSenderId);

                UICamera.Notify(button, "OnClick", null);
                LobbyTests.Frames(() => 0 == player.GetAiStateInfo().AiLogic, 1000);
                Assert.Equal(0, player.GetAiStateInfo().AiLogic);
            });
        }
    }
}
