using System.Collections.Generic;
using Xunit;

namespace MitaTec.Tests
{
    public class BridgeTests
    {
        [Fact]
        public void LogicEventFromScreenArrivesOnTheLogicTick()
        {
            var got = new List<string>();
            object h = GfxForLogicThread.EventForLogic.Subscribe<int, string>("bt_logic_event", "lobby", (a, b) => got.Add(a + ":" + b));
            LogicForGfxThread.PublishLogicEvent("bt_logic_event", "lobby", 7, "x");
            Assert.Empty(got);
            LogicForGfxThread.TickLogic();
            Assert.Equal(new[] { "7:x" }, got);
            GfxForLogicThread.EventForLogic.Unsubscribe(h);
        }

        [Fact]
        public void GfxEventFromLogicArrivesOnTheGfxTickUntilUnsubscribed()
        {
            int calls = 0;
            object h = LogicForGfxThread.EventForGfx.Subscribe<int>("bt_gfx_event", "ui", v => calls += v);
            GfxForLogicThread.PublishGfxEvent("bt_gfx_event", "ui", 2);
            Assert.Equal(0, calls);
            GfxForLogicThread.TickGfx();
            Assert.Equal(2, calls);
            LogicForGfxThread.EventForGfx.Unsubscribe(h);
            GfxForLogicThread.PublishGfxEvent("bt_gfx_event", "ui", 2);
            GfxForLogicThread.TickGfx();
            Assert.Equal(2, calls);
        }

        [Fact]
        public void DelayedActionsRunInBatchesAndAFailingOneDoesNotStopTheRest()
        {
            var processor = new ClientDelayActionProcessor();
            var ran = new List<int>();
            processor.QueueAction(() => ran.Add(1));
            processor.QueueAction(() => { throw new System.InvalidOperationException("boom"); });
            processor.QueueActionWithDelegation(new MyAction<int>(v => ran.Add(v)), 3);
            Assert.Equal(2, processor.HandleActions(2));
            Assert.Equal(new[] { 1 }, ran);
            Assert.Equal(1, processor.HandleActions(100));
            Assert.Equal(new[] { 1, 3 }, ran);
        }
    }

    [Collection("Story")]
    public class BridgeStoryTests
    {
        [Fact]
        public void StoryMessageFromAScreenReachesTheRunningStoryOnTheLogicTick()
        {
            RecordCommand.EnsureRegistered();
            StorySystem.StoryConfigManager.Instance.LoadStoryText("story(9101)\n{\n  onmessage(\"bt_skillfinish\")\n  {\n    record(\"bt_sm\", $0);\n  };\n};", 77);
            Assert.True(StorySystem.StoryManager.Instance.StartStory(9101, 77));
            LogicForGfxThread.SendStoryMessage("bt_skillfinish", 5);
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
}
