using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    // Screens get their events on the gfx tick, so these share the "Engine" collection.
    [Collection("Engine")]
    public class ScreenTests
    {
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
            GfxForLogicThread.PublishGfxEvent("ge_skill_steps", "ui", 1, 0, "SkillA");
            GfxForLogicThread.TickGfx();
            Assert.True(screen.spArrowheads.gameObject.activeSelf);
            Assert.Equal(Color.black, screen.spArrowheads.color);

            // Another skill's finish leaves the arrow as it is.
            GfxForLogicThread.PublishGfxEvent("ge_current_skill_finish", "ui", "SkillB");
            GfxForLogicThread.TickGfx();
            Assert.Equal(Color.black, screen.spArrowheads.color);

            GfxForLogicThread.PublishGfxEvent("ge_current_skill_finish", "ui", "SkillA");
            GfxForLogicThread.TickGfx();
            Assert.Equal(Color.red, screen.spArrowheads.color);
            screen.UnSubscribe();
        }

        [Fact]
        public void SkillStepsShowNothingForAnExSkill()
        {
            UISkillSteps screen = NewSkillSteps();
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
            bar.OnSkillButtonPress(bar.gameObject, true);
            Assert.True(screen.progress.gameObject.activeSelf);
            bar.OnSkillButtonPress(bar.gameObject, false);
            Assert.False(screen.progress.gameObject.activeSelf);
            screen.UnSubscribe();
            Object.DestroyImmediate(screen.gameObject);
            Object.DestroyImmediate(bar.gameObject);
        }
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

            second.SendMessage("OnClick");
            Assert.True(second.chosenFlag.activeSelf);
            Assert.Equal(Color.yellow, second.lblItem.color);
            Assert.False(first.chosenFlag.activeSelf);
            Assert.Equal(Color.white, first.lblItem.color);

            first.SendMessage("OnClick");
            Assert.True(first.chosenFlag.activeSelf);
            Assert.False(second.chosenFlag.activeSelf);
            Object.DestroyImmediate(picker);
        }

        [Fact]
        public void KillNoticesShowOneAtATimeEachForItsExclusiveTime()
        {
            GameObject panel = new GameObject("ScreenTipPanel");
            MpvpKillNoticeManager notices = new MpvpKillNoticeManager();
            notices.Init(panel, 0f);
            notices.AddKillNotice("#1", (int)UIScreenTipPosEnum.AlignTop, 1f);
            notices.AddKillNotice("#2", (int)UIScreenTipPosEnum.AlignTop, 1f);
            notices.Tick();
            Assert.Equal(1, panel.transform.childCount);
            // The first notice keeps the screen for its second.
            notices.Tick();
            Assert.Equal(1, panel.transform.childCount);
            for (int i = 0; i < 12; ++i)
            {
                EngineLoop.RunFrame(0.1f);
            }
            notices.Tick();
            Assert.Equal(2, panel.transform.childCount);
            Object.DestroyImmediate(panel);
        }
    }
}
