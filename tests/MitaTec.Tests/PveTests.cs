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
    }
}
