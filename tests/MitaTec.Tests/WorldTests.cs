using System;
using System.Collections.Generic;
using System.IO;
using DashFireSpatial;
using MitaTec;
using ScriptRuntime;
using Xunit;

namespace MitaTec.Tests
{
    public class WorldTests
    {


        private static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MitaTecWorldTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private sealed class CountingSceneLogic : ISceneLogic
        {
            public int Calls;

            public void Execute(SceneLogicInfo info, long deltaTime)
            {
                ++Calls;
                if (Calls == 2)
                {
                    info.IsLogicFinished = true;
                }
            }
        }

        [Fact]
        public void SceneFromDataLoadsAndStartsAndItsSceneLogicRunsUntilFinished()
        {
            HomePath.CurHomePath = TestData.Folder();
            SceneConfigProvider.Instance.Load("Config/Scene.xml");
            SceneDropOutProvider.Instance.Load("Config/SceneDropOut.xml");

            hyKVlS1zWGNUAwyPND1.RunningScene scene = new hyKVlS1zWGNUAwyPND1.RunningScene();
            scene.LoadScene(1);
            Assert.NotNull(scene.PinWKVgH0Z());
            Assert.Equal(1, scene.ResId);
            Assert.True(scene.IsPureClientScene());
            Assert.False(scene.IsPveScene());
            Assert.False(scene.IsLoading());
            // Loaded, waiting for the after-load setup, not started yet.
            Assert.True(scene.NeedAfterLoad());
            Assert.False(scene.IsStarted());
            scene.SetStarted();
            scene.SetNeedAfterLoad(false);
            Assert.True(scene.IsStarted());
            Assert.False(scene.NeedAfterLoad());

            // The scene's SceneLogic table (Config/SceneLogic/SceneLogic_1.txt) as LoadSceneLogic adds it.
            SceneLogicInfoManager infos = new SceneLogicInfoManager(16);
            foreach (KeyValuePair<int, object> pair in scene.GetDataTable().m_SceneLogicMgr.GetData())
            {
                SceneLogicConfig cfg = pair.Value as SceneLogicConfig;
                infos.AddSceneLogicInfo(cfg.GetId(), cfg);
            }
            SceneLogicInfo info = infos.GetSceneLogicInfo(1);
            Assert.NotNull(info);
            Assert.Equal(1, info.LogicId);

            CountingSceneLogic logic = new CountingSceneLogic();
            SceneLogicSystem.RegisterSceneLogic(1, logic);
            SceneLogicSystem system = new SceneLogicSystem();
            system.SetSceneLogicInfoManager(infos);
            system.Tick();
            system.Tick();
            system.Tick();
            Assert.Equal(2, logic.Calls);

            scene.LoadScene(1001);
            Assert.True(scene.IsPveScene());
            Assert.False(scene.IsStarted());
            scene.LoadScene(4242);
            Assert.Null(scene.PinWKVgH0Z());
            Assert.False(scene.NeedAfterLoad());
        }

        /// <summary>
        /// The world entered as the lobby enters the main city: Init, a forced ChangeScene to the
        /// pure-client scene 1 of Data/, then Update passes. The first pass after the load creates
        /// the player from the current role; the later ones run the readable ticks
        /// (TickCharacters recalculates the attributes of a changed level).
        /// </summary>
        [Fact]
        public void ChangeSceneToThePureClientSceneCreatesThePlayerAndUpdateTicksIt()
        {
            RoleInfo role = new RoleInfo();
            WorldSystem world = TestData.StartWorld(role);
            try
            {
                UserInfo old = world.GetLocalUserInfo();
                Assert.True(world.ChangeScene(1, true));
                Assert.True(world.IsPureClientScene());
                UpdatePasses(world, 2);
                UserInfo me = world.GetLocalUserInfo();
                Assert.NotNull(me);
                Assert.NotSame(old, me);
                Assert.Equal(1, me.GetId());
                Assert.Same(me, world.UserManager.GetUserInfo(1));
                Assert.True(me.GetActualProperty().HpMax > 0);
                Assert.Equal(me.GetActualProperty().HpMax, me.Hp);

                me.SetLevel(5);
                Assert.True(me.LevelChanged);
                UpdatePasses(world, 1);
                Assert.False(me.LevelChanged);
            }
            finally
            {
                TestData.NewProcess();
            }
        }

        /// <summary>
        /// ChangeScene without force: a request for the current scene is a no-op, a change before
        /// the current scene has started is refused, and leaving the main city keeps the player's
        /// place on the role, which the next entry of that city puts the player back on.
        /// </summary>
        [Fact]
        public void LeavingTheMainCityKeepsThePlayersPlaceForTheReturnAndEarlyChangesAreRefused()
        {
            RoleInfo role = new RoleInfo();
            WorldSystem world = TestData.StartWorld(role);
            try
            {
                Assert.True(world.ChangeScene(1, true));
                var city = world.GetRunningSceneLogicData();
                Assert.False(world.ChangeScene(1101));          // not started yet
                Assert.True(world.ChangeScene(1));              // already there
                Assert.Same(city, world.GetRunningSceneLogicData());
                UpdatePasses(world, 1);
                Vector3 place = new Vector3(12, 0, 34);
                world.GetLocalUserInfo().GetMovementStateInfo().SetPosition(place);

                Assert.True(world.ChangeScene(1101));
                Assert.Equal(1101, world.GetCurSceneId());
                Assert.Equal(1, role.LastMainCityId);
                Assert.Equal(place, role.LastPositionInMainCity);

                UpdatePasses(world, 1);
                Assert.True(world.ChangeScene(1));
                UpdatePasses(world, 1);
                Assert.Equal(place, world.GetLocalUserInfo().GetMovementStateInfo().GetPosition3D());
            }
            finally
            {
                TestData.NewProcess();
            }
        }

        /// <summary>
        /// Keys held on the engine's Input reach the player through the engine side's tick
        /// (GfxForLogicThread.TickGfx) and the world's (PlayerControl.Tick): W and D together move
        /// it at a quarter turn between their directions, its position advancing that way, and
        /// the release stops it.
        /// </summary>
        [Fact]
        public void HeldEngineKeysMoveThePlayerOnTheWorldsTickAndTheReleaseStopsIt()
        {
            RoleInfo role = new RoleInfo();
            WorldSystem world = TestData.StartWorld(role);
            PlayerControl.Instance.Init();
            try
            {
                Assert.True(world.ChangeScene(1, true));
                UpdatePasses(world, 1);
                MovementStateInfo move = world.GetLocalUserInfo().GetMovementStateInfo();
                Assert.False(move.IsMoving);
                Vector3 from = move.GetPosition3D();

                UnityEngine.Input.SimulateKeyDown(UnityEngine.KeyCode.W);
                UnityEngine.Input.SimulateKeyDown(UnityEngine.KeyCode.D);
                GfxForLogicThread.TickGfx();
                UpdatePasses(world, 3);
                Assert.True(move.IsMoving);
                Assert.Equal((float)Math.PI / 4, move.GetMoveDir(), 4);
                Vector3 to = move.GetPosition3D();
                Assert.True(to.X - from.X > 0.1f);
                Assert.Equal(to.X - from.X, to.Z - from.Z, 3);

                UnityEngine.Input.SimulateKeyUp(UnityEngine.KeyCode.W);
                UnityEngine.Input.SimulateKeyUp(UnityEngine.KeyCode.D);
                GfxForLogicThread.TickGfx();
                UpdatePasses(world, 1);
                Assert.False(move.IsMoving);
            }
            finally
            {
                UnityEngine.Input.SimulateKeyUp(UnityEngine.KeyCode.W);
                UnityEngine.Input.SimulateKeyUp(UnityEngine.KeyCode.D);
                GfxForLogicThread.TickGfx();
                TestData.NewProcess();
            }
        }

        /// <summary>
        /// The local player's attributes give the role its fighting score, by the attribute-score
        /// table of Data/; a sword the role wears counts on the next entry.
        /// </summary>
        [Fact]
        public void TheRolesFightingScoreFollowsTheLocalPlayerAndRisesWithAWornSword()
        {
            RoleInfo role = new RoleInfo();
            WorldSystem world = TestData.StartWorld(role);
            try
            {
                Assert.True(world.ChangeScene(1, true));
                UpdatePasses(world, 1);
                int bare = role.FightingScore;
                Assert.True(bare > 0);

                ItemDataInfo sword = new ItemDataInfo(0) { ItemGuid = 1, ItemId = 10001, Level = 1 };
                role.SetEquip(sword.ItemConfig.m_WearParts, sword);
                Assert.True(world.ChangeScene(1101));
                UpdatePasses(world, 1);
                Assert.True(role.FightingScore > bare);
            }
            finally
            {
                TestData.NewProcess();
            }
        }

        /// <summary>
        /// From the start in the city, the role's fighting score counts its hero's growth per level
        /// (Config/PlayerLevelupConfig.txt): the lobby stand-in's role scores more at level 30 than at level 1.
        /// </summary>
        [Fact]
        public void TheRolesFightingScoreFromTheStartGrowsWithTheStandInsLevel()
        {
            int[] scores = new int[2];
            LobbyTests.StartInCity((server, lobby) => scores[0] = LobbyClient.Instance.CurrentRole.FightingScore);
            LobbyTests.StartInCity((server, lobby) => scores[1] = LobbyClient.Instance.CurrentRole.FightingScore, 30);
            Assert.True(scores[1] > scores[0]);
        }

        /// <summary>
        /// Update makes at most one pass per 40 ms, and a pass runs at most 100 of the world's
        /// delayed actions: the rest wait for the next passes.
        /// </summary>
        [Fact]
        public void UpdatePassesAre40MsApartAndEachRunsAtMost100DelayedActions()
        {
            RoleInfo role = new RoleInfo();
            WorldSystem world = TestData.StartWorld(role);
            try
            {
                Assert.True(world.ChangeScene(1, true));
                UpdatePasses(world, 1);
                int ran = 0;
                for (int i = 0; i < 150; ++i)
                {
                    world.DelayExecuteAction(() => ++ran);
                }
                System.Threading.Thread.Sleep(45);
                long passed = TimeUtility.GetLocalMilliseconds();
                world.Update();
                Assert.Equal(100, ran);
                world.Update();
                if (TimeUtility.GetLocalMilliseconds() - passed < 30)
                {
                    Assert.Equal(100, ran);
                }
                UpdatePasses(world, 1);
                Assert.Equal(150, ran);
            }
            finally
            {
                TestData.NewProcess();
            }
        }

        private static void UpdatePasses(WorldSystem world, int count)
        {
            // Update runs at most one pass per 40 ms.
            for (int i = 0; i < count; ++i)
            {
                System.Threading.Thread.Sleep(45);
                world.Update();
            }
        }

        /// <summary>
        /// The camp's hero unit is the first unit of that camp in the scene's unit table, its
        /// partners the ones after it; the table is the one of the scene loaded last.
        /// </summary>
        [Fact]
        public void CampUnitsComeFromTheUnitTableOfTheLoadedScene()
        {
            string home = HomePath.CurHomePath;
            string dir = Path.Combine(Path.GetTempPath(), "w2camp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            try
            {
                File.WriteAllText(Path.Combine(dir, "Config", "Scene.xml"),
                    "Id\tType\tSubType\tSceneResId\tUnitFile\n77\t1\t0\t77\tConfig/Units.txt\n");
                File.WriteAllText(Path.Combine(dir, "Config", "Units.txt"),
                    "Id\tLinkId\tCampId\tPos\tRotAngle\n20\t5\t2\t1,0,1\t0\n10\t1\t1\t2,0,2\t0\n11\t2\t1\t3,0,3\t0\n12\t3\t1\t4,0,4\t0\n");
                HomePath.CurHomePath = dir;
                SceneConfigProvider.Instance.Load("Config/Scene.xml");
                hyKVlS1zWGNUAwyPND1.RunningScene scene = new hyKVlS1zWGNUAwyPND1.RunningScene();
                scene.LoadScene(77);

                Assert.Equal(10, GlobalVariables.GetUnitIdByCampId(1));
                Assert.Equal(20, GlobalVariables.GetUnitIdByCampId(2));
                Assert.Equal(0, GlobalVariables.GetUnitIdByCampId(3));
                Assert.Equal(new List<int> { 11, 12 }, GlobalVariables.GetPartnersUnitByCampId(1));
                Assert.Empty(GlobalVariables.GetPartnersUnitByCampId(2));
            }
            finally
            {
                HomePath.CurHomePath = home;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A 10 by 10 block map with a wall down column 5 open only at the last row.
        /// </summary>
        private static string WriteWalledMap(string dir)
        {
            string file = Path.Combine(dir, "walled_block");
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write((ushort)10);
                w.Write((ushort)10);
                w.Write(1.0f);
                for (int row = 0; row < 10; ++row)
                {
                    for (int col = 0; col < 10; ++col)
                    {
                        w.Write((byte)(col == 5 && row < 9 ? BlockType.BlockTypeEnum.Block : BlockType.BlockTypeEnum.Space));
                    }
                }
            }
            return file;
        }

        [Fact]
        public void PathAroundAWallGoesThroughTheGapOfTheBlockMap()
        {
            string dir = TempFolder();
            SpatialSystem space = new SpatialSystem();
            Assert.True(space.Init(WriteWalledMap(dir)));
            Assert.True(File.Exists(Path.Combine(dir, "walled_block.tcf")));

            NpcInfo npc = new NpcInfo(10000);
            npc.GetMovementStateInfo().SetPosition(new Vector3(2.5f, 0, 2.5f));
            Vector3 target = new Vector3(7.5f, 0, 2.5f);
            Assert.False(space.CanPass(npc.SpaceObject, target));
            Assert.True(space.CanPass(npc.SpaceObject, new Vector3(2.5f, 0, 8.5f)));

            List<Vector3> path = space.FindPath(npc.GetMovementStateInfo().GetPosition3D(), target);
            Assert.NotEmpty(path);
            bool throughGap = false;
            Vector3 last = npc.GetMovementStateInfo().GetPosition3D();
            CellManager cells = space.GetCellManager();
            foreach (Vector3 p in path)
            {
                int row, col;
                Assert.True(cells.GetCell(p, out row, out col));
                Assert.True(cells.IsWalkable(row, col));
                // Each way point is a neighbour cell of the one before.
                Assert.True(Math.Abs(p.X - last.X) <= 1.01f && Math.Abs(p.Z - last.Z) <= 1.01f);
                if (col == 5)
                {
                    throughGap = true;
                    Assert.Equal(9, row);
                }
                last = p;
            }
            Assert.True(throughGap);
            Assert.True(Math.Abs(target.X - last.X) <= 1.01f && Math.Abs(target.Z - last.Z) <= 1.01f);

            // A point inside the wall moves to the nearest open cell beside it.
            Vector3 walkable = Vector3.Zero;
            Assert.True(space.GetNearstWalkablePosition(new Vector3(5.5f, 0, 4.5f), ref walkable));
            Assert.Equal(4.5f, walkable.Z);
            Assert.True(walkable.X == 4.5f || walkable.X == 6.5f);
        }

        [Fact]
        public void CharactersInACircleComeFromTheTreeRebuiltEachTick()
        {
            SpatialSystem space = new SpatialSystem();
            NpcInfo near = new NpcInfo(10000);
            near.GetMovementStateInfo().SetPosition(new Vector3(11, 0, 10));
            UserInfo far = new UserInfo(1);
            far.GetMovementStateInfo().SetPosition(new Vector3(30, 0, 30));
            space.AddObj(near.SpaceObject);
            space.AddObj(far.SpaceObject);
            space.Tick();

            List<ISpaceObject> found = space.GetObjectInCircle(new Vector3(10, 0, 10), 2f);
            Assert.Single(found);
            Assert.Same(near, found[0].RealObject);
            Assert.Equal(SpatialObjType.kNPC, found[0].GetObjType());

            // Until the next tick the tree keeps where they stood.
            far.GetMovementStateInfo().SetPosition(new Vector3(10, 0, 11));
            Assert.Single(space.GetObjectInCircle(new Vector3(10, 0, 10), 2f));
            space.Tick();
            Assert.Equal(2, space.GetObjectInCircle(new Vector3(10, 0, 10), 2f).Count);

            space.RemoveObj(near.SpaceObject);
            Assert.Same(far, space.GetObjectInCircle(new Vector3(10, 0, 10), 2f)[0].RealObject);
        }

        [Fact]
        public void FiveCharactersOnOneSpotAreAllFoundInTheCircle()
        {
            SpatialSystem space = new SpatialSystem();
            for (int i = 0; i < 5; ++i)
            {
                NpcInfo npc = new NpcInfo(10000 + i);
                npc.GetMovementStateInfo().SetPosition(new Vector3(10.3f, 0, 10.7f));
                space.AddObj(npc.SpaceObject);
            }
            space.Tick();
            Assert.Equal(5, space.GetObjectInCircle(new Vector3(10, 0, 10), 2f).Count);
        }

        [Fact]
        public void ACharacterRightOfTheSplitIsFoundWhenOneOnTheSplitLineWasAddedLast()
        {
            // The tree of a map-less space splits first at x 512.
            SpatialSystem space = new SpatialSystem();
            float[] xs = { 100, 600, 200, 300, 512 };
            NpcInfo right = null;
            foreach (float x in xs)
            {
                NpcInfo npc = new NpcInfo(10000 + (int)x);
                npc.GetMovementStateInfo().SetPosition(new Vector3(x, 0, 100));
                space.AddObj(npc.SpaceObject);
                if (x == 600)
                {
                    right = npc;
                }
            }
            space.Tick();

            List<ISpaceObject> found = space.GetObjectInCircle(new Vector3(600, 0, 100), 2f);
            Assert.Single(found);
            Assert.Same(right, found[0].RealObject);
        }

        [Fact]
        public void NpcPlacedFromASceneUnitStandsInTheSpaceUntilRemoved()
        {
            SceneContextInfo context = new SceneContextInfo();
            NpcManager npcs = new NpcManager(16);
            context.NpcManager = npcs;
            context.SpatialSystem = new SpatialSystem();
            npcs.SetSceneContext(context);

            Data_Unit unit = new Data_Unit();
            unit.m_Id = 7;
            unit.m_LinkId = 1001;
            unit.m_CampId = 2;
            unit.m_Pos = new Vector3(20, 0, 30);
            NpcInfo npc = context.AddNpc(unit);
            Assert.NotNull(npc);
            Assert.Equal(7, npc.GetUnitId());
            Assert.Equal(2, npc.GetCampId());
            Assert.Same(npc, npcs.GetNpcInfoByUnitId(7));
            Assert.Same(npc, context.GetCharacterInfoById(npc.GetId()));
            Assert.Same(npc, context.SpatialSystem.GetObjectInCircle(new Vector3(20, 0, 31), 2f)[0].RealObject);

            // The next npc takes the next id; an id in use is refused.
            Assert.Equal(npc.GetId() + 1, npcs.AddNpc(unit).GetId());
            Assert.Null(npcs.AddNpc(npc.GetId(), unit));

            npcs.RemoveNpc(npc.GetId());
            Assert.Null(npcs.GetNpcInfo(npc.GetId()));
            Assert.Single(context.SpatialSystem.GetObjectInCircle(new Vector3(20, 0, 31), 2f));
        }

        [Fact]
        public void TiledWallConvertedByTmxToTxtBlocksTheWayAcrossIt()
        {
            string dir = TempFolder();
            string tmx = Path.Combine(dir, "walls.tmx");
            // A 2 by 20 wall standing at x 10..12 on a 40 by 40 map; Tiled counts y from the top.
            File.WriteAllText(tmx,
                "<?xml version=\"1.0\"?><map><objectgroup name=\"obstacle\">" +
                "<object name=\"wall\" x=\"10\" y=\"10\" width=\"2\" height=\"20\"/>" +
                "</objectgroup></map>");
            string txt;
            Assert.True(new TmxToTxt().ParseTiledData(tmx, 40, 40, 1, out txt));
            string obstacle = Path.Combine(dir, "walls.txt");
            File.WriteAllText(obstacle, txt);

            SpatialSystem space = new SpatialSystem();
            Assert.True(space.LoadObstacle(obstacle, 1));
            NpcInfo npc = new NpcInfo(10000);
            npc.GetMovementStateInfo().SetPosition(new Vector3(5, 0, 20));
            Assert.False(space.CanPass(npc.SpaceObject, new Vector3(20, 0, 20)));
            // Beyond the wall's end (z 10..30) the way is free; without a block map there is no path table.
            Assert.True(space.CanPass(npc.SpaceObject, new Vector3(5, 0, 35)));
            Assert.Empty(space.FindPath(new Vector3(5, 0, 20), new Vector3(20, 0, 20)));
        }
    }
}
