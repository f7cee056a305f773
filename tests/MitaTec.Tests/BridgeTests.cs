/*
 * Checks that events crossing between the logic and gfx sides are queued and delivered only when
 * the receiving side's tick runs. Logic tests publish through LogicForGfxThread and expect nothing
 * to arrive until TickLogic; a story message also needs TickLogic before the story manager's Tick
 * sees it. The gfx test expects a screen's labels to change only after TickGfx, and to stop
 * changing once the screen unsubscribes. The queue test checks ClientDelayActionProcessor's batch
 * limit and that one throwing action does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    // Tests that tick the logic side share the "Story" collection, tests that tick the gfx side the "Engine" one, so no
    // other test drains a queue between a publish and the tick that should deliver it.
    [Collection("Story")]
    public class BridgeLogicTests
    {
        [Fact]
        public void LogicEventFromScreenArrivesOnTheLogicTick()
        {
            var got = new List<string>();
            // The handle is kept so the handler can be removed at the end, where later tests in
            // the collection would otherwise still reach it.
            object h = GfxForLogicThread.EventForLogic.Subscribe<int, string>("bt_logic_event", "lobby", (a, b) => got.Add(a + ":" + b));
            LogicForGfxThread.PublishLogicEvent("bt_logic_event", "lobby", 7, "x");
            Assert.Empty(got);
            LogicForGfxThread.TickLogic();
            Assert.Equal(new[] { "7:x" }, got);
            GfxForLogicThread.EventForLogic.Unsubscribe(h);
        }

        [Fact]
        public void StoryMessageFromAScreenReachesTheRunningStoryOnTheLogicTick()
        {
            RecordCommand.EnsureRegistered();
            // The story's message handler records its first argument under "bt_sm", and the same
            // 77 is passed here and to StartStory.
            StorySystem.StoryConfigManager.Instance.LoadStoryText("story(9101)\n{\n  onmessage(\"bt_skillfinish\")\n  {\n    record(\"bt_sm\", $0);\n  };\n};", 77);
            Assert.True(StorySystem.StoryManager.Instance.StartStory(9101, 77));
            LogicForGfxThread.SendStoryMessage("bt_skillfinish", 5);
            // This story tick must see nothing, because the message still waits in the bridge's
            // queue until TickLogic.
            StorySystem.StoryManager.Instance.Tick();
            Assert.Empty(RecordCommand.Take("bt_sm"));
            LogicForGfxThread.TickLogic();
            StorySystem.StoryManager.Instance.Tick();
            var got = RecordCommand.Take("bt_sm");
            StorySystem.StoryManager.Instance.StopStory(9101);
            Assert.Single(got);
            Assert.Equal(5, got[0][1]);
        }
    }

    [Collection("Engine")]
    public class BridgeGfxTests
    {

        [Fact]
        public void ScreenHandlerRunsOnTheGfxTickUntilTheScreenUnsubscribes()
        {
            TestData.NewProcess();
            // The test data folder is loaded first so that npc 10001's name can be looked up.
            HomePath.CurHomePath = TestData.Folder();
            NpcConfigProvider.Instance.LoadForClient();
            StrDictionaryProvider.Instance.LoadForClient();
            DefensiveBlood screen = new GameObject("DefensiveBlood").AddComponent<DefensiveBlood>();
            screen.lblName = new GameObject("Name").AddComponent<UILabel>();
            screen.lblProgress = new GameObject("Progress").AddComponent<UILabel>();

            GfxForLogicThread.PublishGfxEvent("ge_mpve_defensive_blood", "mpve", 300, 1200, 10001);
            Assert.NotEqual("300/1200", screen.lblProgress.text);
            GfxForLogicThread.TickGfx();
            Assert.Equal("300/1200", screen.lblProgress.text);
            // The npc's name key from NpcConfig goes through Dict to its StrDictionary row.
            Assert.Equal("Goblin", screen.lblName.text);

            screen.UnSubscribe();
            // The publish of 1 and 2 after UnSubscribe must leave "300/1200", which shows the
            // handler is gone.
            GfxForLogicThread.PublishGfxEvent("ge_mpve_defensive_blood", "mpve", 1, 2, 10001);
            GfxForLogicThread.TickGfx();
            Assert.Equal("300/1200", screen.lblProgress.text);
        }
    }

    public class BridgeQueueTests
    {
        [Fact]
        public void DelayedActionsRunInBatchesAndAFailingOneDoesNotStopTheRest()
        {
            var processor = new ClientDelayActionProcessor();
            var ran = new List<int>();
            processor.QueueAction(() => ran.Add(1));
            processor.QueueAction(() => { throw new System.InvalidOperationException("boom"); });
            processor.QueueActionWithDelegation(new MyAction<int>(v => ran.Add(v)), 3);
            // The batch of 2 runs the first action, adding 1, and the throwing one, which is still
            // counted; the third action waits for the next call.
            Assert.Equal(2, processor.HandleActions(2));
            Assert.Equal(new[] { 1 }, ran);
            Assert.Equal(1, processor.HandleActions(100));
            Assert.Equal(new[] { 1, 3 }, ran);
        }
    }
}
