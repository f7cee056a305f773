using System;
using System.Collections.Generic;
using System.IO;
using MitaTec;
using SyleDor;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class BattleScreenTests
    {
        /// <summary>
        /// From the start in the city, entering PvE scene 1101 shows its battle HUD FightUI (WindowInfo); a click on
        /// a skill button starts that button's cooldown mask and the player's skill of that slot.
        /// </summary>
        [Fact]
        public void PveSceneShowsTheBattleHudWhoseSkillButtonReachesThePlayersSkill()
        {
            InCity((lobby, received) =>
            {
                EnterPveScene();
                SkillBar bar = UIManager.Instance.GetWindowGoByName("FightUI").GetComponent<SkillBar>();
                UISprite cd = bar.skillButtons[0].transform.Find("CD").GetComponent<UISprite>();
                Assert.Equal(0f, cd.fillAmount);
                UICamera.Notify(bar.skillButtons[0], "OnClick", null);
                Assert.Equal(1f, cd.fillAmount);
                UserInfo player = WorldSystem.Instance.GetLocalUserInfo();
                SkillInfo skillA = player.GetSkillStateInfo().GetAllSkill().Find(s => s.Category == SkillCategory.SKILL_A);
                Assert.True(LobbyTests.Frames(() => GfxModule.Skill.GfxSkillSystem.Instance.GetRunningSkill(player.GetId()) == skillA.SkillId, 3000));
            });
        }

        /// <summary>
        /// In PvE scene 1101 the stage result CommVictoryScene waits hidden; the lobby's stage-clear result shows it
        /// with the role's gold and the drops, and keeps the scene's new stars on the role.
        /// </summary>
        [Fact]
        public void WinningThePveStageShowsTheResultScreen()
        {
            InCity((lobby, received) =>
            {
                EnterPveScene();
                Assert.False(UIManager.Instance.IsWindowVisible("CommVictoryScene"));
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                var result = new Msg_LC_StageClearResult { m_SceneId = 1101, m_SceneStarNum = 2, m_Gold = 70 };
                result.m_Teammate.Add(new Msg_LC_StageClearResult.Teammate { m_Nick = role.Nickname, m_ResId = role.HeroId, m_Money = 70 });
                result.m_RewardItemIdList.Add(FirstItemId());
                result.m_RewardItemNumList.Add(3);
                FromLobby(JsonMessageID.StageClearResult, result);
                Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("CommVictoryScene"), 5000));

                UICommVictoryScene victory = UIManager.Instance.GetWindowGoByName("CommVictoryScene").GetComponent<UICommVictoryScene>();
                Assert.Equal("70", victory.lblMoney.text);
                Assert.Equal(2, role.GetSceneInfo(1101));
                MailAward drop = victory.gridDrops.GetComponentInChildren<MailAward>();
                Assert.Equal("3", drop.GetComponentInChildren<UILabel>().text);
            });
        }

        /// <summary>
        /// From the start in the city, the city's ranking button (ShowWindowByName("Ranking"), then OpenType(2))
        /// shows the fighting score view alone and asks the lobby for that list; the lobby stand-in's answer fills
        /// the view with one cell a player.
        /// </summary>
        [Fact]
        public void RankingOpensWithTypeTwoAndShowsTheFightingScoreListItAskedFor()
        {
            InCity((lobby, received) =>
            {
                SceneWindowTests.ClickInCity("Entrance-Ranking");
                Ranking ranking = UIManager.Instance.GetWindowGoByName("Ranking").GetComponent<Ranking>();
                Assert.False(ranking.views[0].activeSelf);
                Assert.False(ranking.views[1].activeSelf);
                Assert.True(ranking.views[2].activeSelf);
                Assert.True(received("QueryFightingScoreRank"));

                // the stand-in answers with the roles it knows (this one): one cell, rank 1, the role's name
                RankingFightScoreView view = ranking.views[2].GetComponent<RankingFightScoreView>();
                Assert.True(LobbyTests.Frames(() => view.grid.GetComponentsInChildren<RankingFightScoreCell>().Length == 1, 5000));
                RankingFightScoreCell top = view.grid.GetComponentsInChildren<RankingFightScoreCell>()[0];
                Assert.Equal(LobbyClient.Instance.CurrentRole.Nickname, top.transform.Find("Label3").GetComponent<UILabel>().text);
                Assert.Equal("NODA", top.transform.Find("Label4").GetComponent<UILabel>().text);
            });
        }

        /// <summary>
        /// From the start in the city, the trial hub opens by its opener (DFMUtils.OpenTrial, which closing a trial
        /// window runs) and its gold trial entry shows the trial intro of that trial, its drops from the mpve award
        /// table for the role's hero; closing the intro brings the hub back.
        /// </summary>
        [Fact]
        public void TrialHubOpensAndShowsATrialsIntroFromItsTable()
        {
            InCity((lobby, received) =>
            {
                DFMUtils.Instance.OpenTrial();
                GameObject hub = UIManager.Instance.GetWindowGoByName("Trial");
                Assert.True(UIManager.Instance.IsWindowVisible("Trial"));
                UICamera.Notify(hub.transform.Find("Entries/JinBi").gameObject, "OnClick", null);
                Assert.True(UIManager.Instance.IsWindowVisible("TrialIntro"));
                Assert.False(UIManager.Instance.IsWindowVisible("Trial"));

                TrialIntro intro = UIManager.Instance.GetWindowGoByName("TrialIntro").GetComponent<TrialIntro>();
                Assert.True(intro.trialJinBi.activeSelf);
                Assert.False(intro.trialSiege.activeSelf);
                var award = (MpveAwardUIConfig)MpveAwardUIConfigProvider.Instance.MpveAwardUIConfigMgr.GetData()[(int)MatchSceneEnum.Gold];
                List<int> drops = award.GetItemIdListByHeroId(LobbyClient.Instance.CurrentRole.HeroId)[0];
                Assert.NotEmpty(drops);
                Assert.Equal(drops.Count, intro.gridDrop.GetComponentsInChildren<MailAward>().Length);

                UICamera.Notify(intro.transform.Find("Title/Close").gameObject, "OnClick", null);
                Assert.False(UIManager.Instance.IsWindowVisible("TrialIntro"));
                Assert.True(UIManager.Instance.IsWindowVisible("Trial"));
            });
        }

        /// <summary>
        /// From the start in the city, the city's corps button (ShowWindowByName("Corps")) shows a role with no
        /// corps the create frame (its cost from the corps table) alone among the five right frames, and asks the
        /// lobby for the role's corps; the ranking tab shows the ranking frame in its place.
        /// </summary>
        [Fact]
        public void CorpsOpensFromTheCityAndShowsItsFrames()
        {
            // the corps button opens at role level 20
            InCity((lobby, received) =>
            {
                SceneWindowTests.ClickInCity("Entrance-Corps");
                UICorpsPanel corps = UIManager.Instance.GetWindowGoByName("Corps").GetComponent<UICorpsPanel>();
                Assert.True(LobbyTests.Frames(() => corps.goRightFrames[0].activeSelf, 5000));
                Assert.Equal(new[] { true, false, false, false, false }, Array.ConvertAll(corps.goRightFrames, f => f.activeSelf));
                UICorpsCreate create = corps.goRightFrames[0].GetComponent<UICorpsCreate>();
                Assert.Equal(CorpsConfigProvider.Instance.GetCorpsConfig(1).CostDiamond.ToString(), create.lblCostDiamond.text);

                UICamera.Notify(corps.goRankingBtn, "OnClick", null);
                Assert.Equal(new[] { false, false, false, false, true }, Array.ConvertAll(corps.goRightFrames, f => f.activeSelf));
            }, 20);
        }

        /// <summary>
        /// From the start, the city's and PvE scene 1101's WindowInfo rows show JoyStickPanel: in each, its stick
        /// (NGUIJoyStick) pressed and dragged up and right walks the player that way, and its release stops the player.
        /// </summary>
        [Fact]
        public void TheLoadedJoyStickMovesThePlayerInTheCityAndInABattle()
        {
            InCity((lobby, received) =>
            {
                DragTheStick();
                EnterPveScene();
                DragTheStick();
            });
        }

        /// <summary>
        /// From the start in the city, the Mpvp window (reached by name: its opener PvPEntrance has no class) wires its
        /// match button to MpvpEntrance.OnMatchMpvp: the stand-in's role has 0 stamina, under the mpvp base table's
        /// match cost, so a click gives the stamina tip and leaves the button ungrayed (no match asked).
        /// </summary>
        [Fact]
        public void MpvpsMatchButtonGivesTheStaminaTipAtZeroStamina()
        {
            InCity((lobby, received) =>
            {
                Assert.Equal(0, LobbyClient.Instance.CurrentRole.Vitality);
                UIManager.Instance.ShowWindowByName("Mpvp");
                MpvpEntrance mpvp = UIManager.Instance.GetWindowGoByName("Mpvp").GetComponent<MpvpEntrance>();
                SceneWindowTests.Click(mpvp.gameObject, "m_MatchButton");
                Assert.Equal(Dict.Get("StrDictionary_String_77"), SceneWindowTests.ScreenTip());
                Assert.False(mpvp.m_MatchButton.GetComponent<UISprite>().IsGray());
            });
        }

        /// <summary>
        /// The beginner guide's defence step freezes the game (slowed clock, logic paused); the guide destroyed
        /// during it, as on leaving the scene, leaves the game running again.
        /// </summary>
        [Fact]
        public void GuideDestroyedDuringItsDefenceStepUnfreezesTheGame()
        {
            NewbieGuide guide = StartGuide(30f, 1);
            try
            {
                GfxForLogicThread.PublishGfxEvent("ge_guide_defence1", "ui");
                GfxForLogicThread.TickGfx();
                Assert.True(GameControler.IsLogicForegroundPaused);
                UnityEngine.Object.Destroy(guide.gameObject);
                EngineLoop.RunFrame(0.02f);
                Assert.Equal(1f, Time.timeScale);
                Assert.False(GameControler.IsLogicForegroundPaused);
            }
            finally
            {
                EndGuide();
            }
        }

        /// <summary>
        /// Each step of the beginner guide finishes by itself once the story's limit has passed: defence 1, then
        /// defence 2, in a game whose clock has run some seconds.
        /// </summary>
        [Fact]
        public void EachGuideStepFinishesByItselfAfterTheLimit()
        {
            while (TimeUtility.GetLocalMilliseconds() < 5000)
                System.Threading.Thread.Sleep(100);
            StartGuide(0.2f, 1);
            try
            {
                foreach (string step in new[] { "ge_guide_defence1", "ge_guide_defence2" })
                {
                    GfxForLogicThread.PublishGfxEvent(step, "ui");
                    GfxForLogicThread.TickGfx();
                    Assert.True(GameControler.IsLogicForegroundPaused);
                    Assert.True(LobbyTests.Frames(() => !GameControler.IsLogicForegroundPaused, 2000));
                }
            }
            finally
            {
                EndGuide();
            }
        }

        /// <summary>
        /// A gunner's segment-2 guide left to time out: the reload is acted out, its end hides the common attack
        /// button for the cast-skill step, and that step timing out shows the button again.
        /// </summary>
        [Fact]
        public void GunnersGuideTimingOutAfterTheReloadShowsTheCommonAttackAgain()
        {
            StartGuide(0.2f, 4);
            try
            {
                GameObject common = UIBeginnerGuide.Instance.GetCommomSkillBtn();
                GfxForLogicThread.PublishGfxEvent("ge_guide_skill_segment2", "ui");
                GfxForLogicThread.TickGfx();
                Assert.True(LobbyTests.Frames(() => null == SkillBarForGunner.SwitchWeaponHandler, 2000));
                GfxForLogicThread.PublishGfxEvent("user_change_form", "ui", 0, 0);
                GfxForLogicThread.TickGfx();
                Assert.False(common.activeSelf);
                Assert.True(LobbyTests.Frames(() => common.activeSelf, 2000));
            }
            finally
            {
                EndGuide();
            }
        }

        // The beginner guide beside the battle HUD FightUI of a role of the hero, its steps timing out after limit
        // seconds (the story's "ge_set_slowly_data").
        private static NewbieGuide StartGuide(float limit, int heroId)
        {
            TestData.NewProcess();
            GfxForLogicThread.TickGfx();
            RoleInfo role = new RoleInfo();
            role.HeroId = heroId;
            LobbyClient.Instance.CurrentRole = role;
            UIManager.Instance.ShowWindowByName("FightUI");
            Assert.True(UIManager.Instance.IsWindowVisible("FightUI"));
            NewbieGuide guide = new GameObject("NewbieGuide").AddComponent<NewbieGuide>();
            EngineLoop.RunFrame(0.02f);
            GfxForLogicThread.PublishGfxEvent("ge_set_slowly_data", "ui", limit, 0.03f);
            GfxForLogicThread.TickGfx();
            return guide;
        }

        // The game unfrozen and the guide, its window and role gone, whatever the test left.
        private static void EndGuide()
        {
            GameControler.PauseLogicForeground(false);
            TestData.NewProcess();
        }

        // From the start (a lobby stand-in whose roles start at the level) into the city, then the check, given the
        // lobby client and whether the stand-in received a request of the role by name; no exception may be logged
        // from the city on.
        private static void InCity(Action<LobbyNetwork.LobbyNetworkSystem, Func<string, bool>> check, int level = 1)
        {
            var exceptions = new List<string>();
            Action<string, string, LogType> listener = (text, stack, type) => { if (type == LogType.Exception || text.Contains("Exception")) lock (exceptions) exceptions.Add(text + stack); };
            TextWriter oldOut = Console.Out;
            var log = new StringWriter();
            TextWriter output = TextWriter.Synchronized(log);
            Console.SetOut(output);
            try
            {
                LobbyTests.StartInCity((server, lobby) =>
                {
                    Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("MainCityBtnsPanel"), 5000));
                    Debug.LogWritten += listener;
                    string guid = "{\"#3776\":" + lobby.Guid;
                    check(lobby, id => LobbyTests.Frames(() => { lock (output) return log.ToString().Contains("<- " + id + " " + guid); }, 5000));
                    Debug.LogWritten -= listener;
                }, level);
            }
            finally
            {
                UIManager.Instance.UnLoadAllWindow();
                Debug.LogWritten -= listener;
                Console.SetOut(oldOut);
            }
            lock (exceptions)
                Assert.Empty(exceptions);
        }

        // The world's change to PvE scene 1101, then frames until its battle HUD shows.
        private static void EnterPveScene()
        {
            Assert.True(WorldSystem.Instance.ChangeScene(1101, true));
            Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("FightUI"), 5000));
        }

        // The shown JoyStickPanel's stick pressed and dragged up and right: the player walks a quarter turn right of
        // up until the release stops it.
        private static void DragTheStick()
        {
            GameObject stick = UIManager.Instance.GetWindowGoByName("JoyStickPanel");
            Assert.True(stick.activeInHierarchy);
            MovementStateInfo move = WorldSystem.Instance.GetLocalUserInfo().GetMovementStateInfo();
            float fromX = move.GetPosition3D().X;
            UICamera.Notify(stick, "OnPress", true);
            UICamera.Notify(stick, "OnDrag", new Vector2(10, 10));
            Assert.True(LobbyTests.Frames(() => move.GetPosition3D().X - fromX > 0.5f, 5000));
            Assert.Equal((float)Math.PI / 4, move.GetMoveDir(), 4);
            UICamera.Notify(stick, "OnPress", false);
            Assert.True(LobbyTests.Frames(() => !move.IsMoving, 5000));
        }

        // One lobby frame as the socket hands it to the router.
        private static void FromLobby(JsonMessageID id, object proto)
        {
            Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(id, new LitJson.JsonData(), proto));
        }

        private static int FirstItemId()
        {
            foreach (KeyValuePair<int, object> row in ItemConfigProvider.Instance.ItemConfigMgr.GetData())
            {
                return row.Key;
            }
            return 0;
        }
    }
}
