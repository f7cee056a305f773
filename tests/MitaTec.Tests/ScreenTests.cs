/*
 * Drives single UI screens built on bare GameObjects, with the fields their prefabs would set
 * filled in by hand, and checks what they show: the skill-step arrow and charge bar, the
 * server-area picker, kill notices and the partner strengthen result. Events reach a screen either
 * through GfxForLogicThread.PublishGfxEvent followed by TickGfx, which delivers them, or through a
 * direct call to its handler. The skill-step screens are unsubscribed at the end, so later ticks
 * in the collection do not reach them.
 */
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    // Screens get their events on the gfx tick, so these share the "Engine" collection.
    [Collection("Engine")]
    public class ScreenTests
    {
        /// <summary>
        /// The object stays inactive while the component is added and its fields are set, so any
        /// Awake or OnEnable, which Unity runs only on activation, sees empty step arrays and a
        /// real arrow sprite instead of nulls.
        /// </summary>
        private static UISkillSteps NewSkillSteps()
        {
            GameObject go = new GameObject("SkillSteps");
            go.SetActive(false);
            UISkillSteps screen = go.AddComponent<UISkillSteps>();
            screen.spSkillSteps = new UISprite[0];
            screen.goSkillSteps = new GameObject[0];
            screen.spArrowheads = new GameObject("Arrowheads").AddComponent<UISprite>();
            go.SetActive(true);
            return screen;
        }

        [Fact]
        public void SkillStepsArrowTurnsRedOnlyWhenTheShownSkillFinishes()
        {
            UISkillSteps screen = NewSkillSteps();
            // The event only waits in the queue until TickGfx hands it to the screen, which then
            // shows SkillA.
            GfxForLogicThread.PublishGfxEvent("ge_skill_steps", "ui", 1, 0, "SkillA");
            GfxForLogicThread.TickGfx();
            Assert.True(screen.spArrowheads.gameObject.activeSelf);
            Assert.Equal(Color.black, screen.spArrowheads.color);

            // Another skill's finish leaves the arrow as it is.
            GfxForLogicThread.PublishGfxEvent("ge_current_skill_finish", "ui", "SkillB");
            GfxForLogicThread.TickGfx();
            Assert.Equal(Color.black, screen.spArrowheads.color);

            // The shown skill's own finish is what turns the arrow red.
            GfxForLogicThread.PublishGfxEvent("ge_current_skill_finish", "ui", "SkillA");
            GfxForLogicThread.TickGfx();
            Assert.Equal(Color.red, screen.spArrowheads.color);
            // Unsubscribing stops this screen from handling gfx events that later tests publish.
            screen.UnSubscribe();
        }

        [Fact]
        public void SkillStepsShowNothingForAnExSkill()
        {
            UISkillSteps screen = NewSkillSteps();
            // The handlers are called directly here, so no gfx tick is needed.
            screen.HandleShowSkillSteps(1, 0, "SkillEX");
            Assert.False(screen.spArrowheads.gameObject.activeSelf);
            // Its finish does not turn anything red either: no skill is on screen.
            screen.HandleSkillInCd("SkillEX");
            Assert.NotEqual(Color.red, screen.spArrowheads.color);
            screen.UnSubscribe();
        }

        [Fact]
        public void SkillButtonReleaseStopsTheShownCharge()
        {
            UISkillSteps screen = NewSkillSteps();
            // The charge bar as a charging skill leaves it: shown.
            screen.progress = new GameObject("Charge").AddComponent<UIProgressBar>();
            SkillBar bar = new GameObject("SkillBar").AddComponent<SkillBar>();
            // The button press and release change the screen's charge bar at once, with no gfx
            // tick between them; the release hides it.
            bar.OnSkillButtonPress(bar.gameObject, true);
            Assert.True(screen.progress.gameObject.activeSelf);
            bar.OnSkillButtonPress(bar.gameObject, false);
            Assert.False(screen.progress.gameObject.activeSelf);
            screen.UnSubscribe();
            Object.DestroyImmediate(screen.gameObject);
            Object.DestroyImmediate(bar.gameObject);
        }
            /// <summary>
            /// Builds one area entry as a child of the picker, with its label, a chosen marker
            /// under it, and the colours a selected and an unselected entry take.
            /// </summary>
            private static UIServerContentsItem NewAreaItem(GameObject picker, int groupId)
        {
            GameObject go = new GameObject("Area" + groupId);
            go.transform.parent = picker.transform;
            UIServerContentsItem item = go.AddComponent<UIServerContentsItem>();
            item.lblItem = new GameObject("Label").AddComponent<UILabel>();
            item.chosenFlag = new GameObject("Chosen");
            item.chosenFlag.transform.parent = go.transform;
            item.selectColor = Color.yellow;
            item.defaultColor = Color.white;
            item.SetContentItem(groupId, 10, 10);
            return item;
        }

        [Fact]
        public void ClickedServerAreaIsTheOnlyOneMarkedChosen()
        {
            GameObject picker = new GameObject("ServerSelect");
            picker.AddComponent<UIServerSelect>();
            UIServerContentsItem first = NewAreaItem(picker, 1);
            UIServerContentsItem second = NewAreaItem(picker, 2);

            // SendMessage runs OnClick on the item's components in the same way a UI click would.
            second.SendMessage("OnClick");
            Assert.True(second.chosenFlag.activeSelf);
            Assert.Equal(Color.yellow, second.lblItem.color);
            Assert.False(first.chosenFlag.activeSelf);
            Assert.Equal(Color.white, first.lblItem.color);

            // A click on the other area moves the mark, and the area chosen before is cleared.
            first.SendMessage("OnClick");
            Assert.True(first.chosenFlag.activeSelf);
            Assert.False(second.chosenFlag.activeSelf);
            Object.DestroyImmediate(picker);
        }

        [Fact]
        public void KillNoticesShowOneAtATimeEachForItsExclusiveTime()
        {
            // notices come in a running game: its clock is past 0
            TestData.NewProcess();
            EngineLoop.RunFrame(0.1f);
            GameObject panel = new GameObject("ScreenTipPanel");
            MpvpKillNoticeManager notices = new MpvpKillNoticeManager();
            notices.Init(panel, 0f);
            // Two top-aligned notices, each of which holds the screen for 1 second.
            notices.AddKillNotice("#1", (int)UIScreenTipPosEnum.AlignTop, 1f);
            notices.AddKillNotice("#2", (int)UIScreenTipPosEnum.AlignTop, 1f);
            notices.Tick();
            // The first Tick shows only the first notice, as one child of the panel.
            Assert.Equal(1, panel.transform.childCount);
            // The first notice keeps the screen for its second.
            notices.Tick();
            Assert.Equal(1, panel.transform.childCount);
            // Twelve frames of 0.1 s move the clock 1.2 s, past the first notice's 1 s, so the
            // next Tick adds the second; a count of 2 means the first notice's object is still
            // under the panel.
            for (int i = 0; i < 12; ++i)
            {
                EngineLoop.RunFrame(0.1f);
            }
            notices.Tick();
            Assert.Equal(2, panel.transform.childCount);
            Object.DestroyImmediate(panel);
        }

        [Fact]
        public void PartnerStrengthenResultShowsTheInheritedShareOfTheNewAndTheFormerLevel()
        {
            PartnerConfig row = new PartnerConfig();
            row.AttrAppendList = new System.Collections.Generic.List<int>();
            // There is one entry per addition level: at CurAdditionLevel 2 the current labels read
            // the second entries (0.5 and 0.75 as 50% and 75%), and the former-level labels read
            // the first entries (0.25 and 0.125 as 25% and 12.5%).
            row.InheritAttackAttrPercent = new System.Collections.Generic.List<float> { 0.25f, 0.5f };
            row.InheritDefenceAttrPercent = new System.Collections.Generic.List<float> { 0.125f, 0.75f };
            PartnerInfo partner = new PartnerInfo(row);
            partner.CurAdditionLevel = 2;
            UIPartnerStrengthenResult screen = new GameObject("StrengthenResult").AddComponent<UIPartnerStrengthenResult>();
            screen.lblCurrentInheritAttack = new GameObject("CurAttack").AddComponent<UILabel>();
            screen.lblCurrentInheritDefence = new GameObject("CurDefence").AddComponent<UILabel>();
            screen.lblPreInheritAttack = new GameObject("PreAttack").AddComponent<UILabel>();
            screen.lblPreInheritDefence = new GameObject("PreDefence").AddComponent<UILabel>();

            screen.SetStrengthenResultInfo(partner);

            Assert.Equal("50%", screen.lblCurrentInheritAttack.text);
            Assert.Equal("75%", screen.lblCurrentInheritDefence.text);
            Assert.Equal("25%", screen.lblPreInheritAttack.text);
            Assert.Equal("12.5%", screen.lblPreInheritDefence.text);
            Object.DestroyImmediate(screen.gameObject);
        }
    }
}
