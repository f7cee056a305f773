/*
 * Exercises the story script stack: the ScriptableDataFile parser, story instances built by
 * StoryConfigManager and ticked by hand, and StoryManager's flags. It also covers GM commands and
 * scripts, story value conversion, and story commands that reach the screens. RecordCommand is a
 * test command registered as record; each run appends its argument values to one shared list.
 * Tests read back the rows tagged by their first value with Take and clear the list at the end.
 * Tick takes the current time as its argument, so waits and per-tick steps are checked by choosing
 * the tick values.
 */
using System.Collections.Generic;
using ScriptableData;
using StorySystem;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// A command of the tests' own: record(v1, ...) keeps the values it was run with.
    /// </summary>
    public sealed class RecordCommand : StorySystem.CommonCommands.ArgListCommand
    {
        /// <summary>
        /// Shared by all tests and all instances; Take reads it without removing rows, and tests
        /// clear it when they finish.
        /// </summary>
        public static readonly List<object[]> Records = new List<object[]>();

        protected override StorySystem.CommonCommands.ArgListCommand NewCommand()
        {
            return new RecordCommand();
        }

        /// <summary>
        /// The values arrive already evaluated, in call order; the lock keeps Add and Take from
        /// interleaving when stories run on another thread.
        /// </summary>
        protected override void Run(StoryInstance instance, object[] values)
        {
            lock (Records)
            {
                Records.Add(values);
            }
        }

        /// <summary>
        /// The check before registering lets every test call this; the command is placed in the GM
        /// group.
        /// </summary>
        internal static void EnsureRegistered()
        {
            if (!StoryCommandManager.Instance.IsRegistered("record"))
            {
                StoryCommandManager.Instance.RegisterCommandFactory(StoryCommandGroupDefine.GM, "record", new StoryCommandFactoryHelper<RecordCommand>());
            }
        }

        /// <summary>
        /// Returns, in recording order, the rows whose first value equals tag, leaving them in
        /// Records, so a later Take also counts rows already taken.
        /// </summary>
        internal static List<object[]> Take(string tag)
        {
            List<object[]> result = new List<object[]>();
            lock (Records)
            {
                foreach (object[] r in Records)
                {
                    if (r.Length > 0 && tag.Equals(r[0]))
                    {
                        result.Add(r);
                    }
                }
            }
            return result;
        }
    }

    [Collection("Story")]
    public class StoryTests
    {
        /// <summary>
        /// Parses text under the name test; on failure the test fails with the parser's errors, one
        /// per line.
        /// </summary>
        private static ScriptableDataFile Parse(string text)
        {
            ScriptableDataFile file = new ScriptableDataFile();
            Assert.True(file.LoadFromString(text, "test"), string.Join("\n", file.Errors));
            return file;
        }

        /// <summary>
        /// Expects a failed parse that keeps no data, and returns the first error for the caller to
        /// match by substring.
        /// </summary>
        private static string ParseError(string text)
        {
            ScriptableDataFile file = new ScriptableDataFile();
            Assert.False(file.LoadFromString(text, "test"));
            Assert.Empty(file.ScriptableDatas);
            return file.Errors[0];
        }

        [Fact]
        public void Parser_NestedCallsKeepTheirParametersAndTypes()
        {
            // Covers a number, nested calls with @ and $ names and a negative decimal, a string, a
            // bare name, and f(x)(y), whose outer call holds y while its inner Call holds x.
            ScriptableDataFile file = Parse("cmd(1, add(@a, sub($0, -2.5)), \"s\", name, f(x)(y));");
            FunctionData func = file.ScriptableDatas[0].First;
            CallData call = func.Call;
            Assert.False(func.HaveStatement());
            Assert.Equal("cmd", call.GetId());
            Assert.Equal(5, call.GetParamNum());
            ValueData num = Assert.IsType<ValueData>(call.GetParam(0));
            Assert.True(num.IsNumber());
            CallData add = Assert.IsType<CallData>(call.GetParam(1));
            Assert.Equal("add", add.GetId());
            Assert.Equal("@a", add.GetParamId(0));
            CallData sub = Assert.IsType<CallData>(add.GetParam(1));
            Assert.Equal("$0", sub.GetParamId(0));
            Assert.Equal("-2.5", sub.GetParamId(1));
            Assert.True(((ValueData)sub.GetParam(1)).IsNumber());
            Assert.True(((ValueData)call.GetParam(2)).IsString());
            Assert.True(((ValueData)call.GetParam(3)).IsId());
            CallData high = Assert.IsType<CallData>(call.GetParam(4));
            Assert.True(high.IsHighOrder);
            Assert.Equal("f", high.GetId());
            Assert.Equal("y", high.GetParamId(0));
            Assert.Equal("x", high.Call.GetParamId(0));
        }

        [Fact]
        public void Parser_BodiesChainIntoStatementsOnlyAfterBraces()
        {
            // Only a call followed by braces takes statements. if, elseif and else chain into one
            // StatementData of three functions. terminate without parentheses stays a ValueData,
            // while call() is a CallData with an empty parameter list.
            ScriptableDataFile file = Parse(
                "story(1)\n{\n  onmessage(\"start\")\n  {\n    if(@a) { log(\"a\"); } elseif(@b) { } else { wait(10); };\n    terminate;\n    call();\n  };\n};\nsecond(2);");
            Assert.Equal(2, file.ScriptableDatas.Count);
            FunctionData story = file.ScriptableDatas[0].First;
            Assert.Equal("story", story.GetId());
            FunctionData handler = Assert.IsType<FunctionData>(story.GetStatement(0));
            Assert.Equal(3, handler.GetStatementNum());
            StatementData ifElse = Assert.IsType<StatementData>(handler.GetStatement(0));
            Assert.Equal(3, ifElse.GetFunctionNum());
            Assert.Equal("elseif", ifElse.GetFunction(1).GetId());
            Assert.True(ifElse.GetFunction(1).HaveStatement());
            Assert.Equal(0, ifElse.GetFunction(1).GetStatementNum());
            Assert.Equal("else", ifElse.Last.GetId());
            Assert.False(ifElse.Last.Call.HaveParam());
            Assert.IsType<ValueData>(handler.GetStatement(1));
            CallData empty = Assert.IsType<CallData>(handler.GetStatement(2));
            // HaveParam is true for call() even with zero parameters, unlike the else above, which
            // has no parentheses at all.
            Assert.True(empty.HaveParam());
            Assert.Equal(0, empty.GetParamNum());
            Assert.Equal(5, handler.GetStatement(0).GetLine());
            Assert.Equal("second", file.ScriptableDatas[1].GetId());
        }

        [Fact]
        public void Parser_StringsKeepEscapesSeparatorsAndCommentMarks()
        {
            // Strings keep ; , ) and // inside them, and escaped quote and newline are decoded.
            // Single quotes may hold double quotes, a block comment between parameters is skipped,
            // and an empty string still counts as a string parameter.
            ScriptableDataFile file = Parse("// head\nf(\"a;b,c)\\\"q\\n\", 'say \"hi\"', \"// not a comment\" /* c\n */, \"\");");
            CallData call = file.ScriptableDatas[0].First.Call;
            Assert.Equal(4, call.GetParamNum());
            Assert.Equal("a;b,c)\"q\n", call.GetParamId(0));
            Assert.Equal("say \"hi\"", call.GetParamId(1));
            Assert.Equal("// not a comment", call.GetParamId(2));
            Assert.Equal("", call.GetParamId(3));
            Assert.True(((ValueData)call.GetParam(3)).IsString());
        }

        [Fact]
        public void Parser_ReportsTheLineOfEachKindOfFault()
        {
            Assert.Contains("test(2)", ParseError("a();\nb(\"open);"));
            // A missing ';' is reported both between statements inside braces and between
            // top-level statements.
            Assert.Contains("';' expected", ParseError("story(1) { a() b() };"));
            Assert.Contains("')' expected", ParseError("a(1, 2;"));
            Assert.Contains("'}' expected", ParseError("story(1) { a();"));
            Assert.Contains("test(3): unexpected character '='", ParseError("\n\n@a = 1;"));
            Assert.Contains("comment not closed", ParseError("a(); /* open"));
            Assert.Contains("';' expected", ParseError("a() b();"));
        }

        private const string c_RunStory =
            "story(7)\n" +
            "{\n" +
            "  local { @count(0); };\n" +
            "  onmessage(\"start\")\n" +
            "  {\n" +
            "    assign(@count, add(@count, 1));\n" +
            "    record(\"start\", @count, @@level, #35208());\n" +
            "    wait(100);\n" +
            "    record(\"waited\", @count);\n" +
            "  };\n" +
            "  onmessage(\"hit\")\n" +
            "  {\n" +
            "    if(gt($0, 10)) { record(\"big\", $0, $1); } elseif(eq($0, 0)) { record(\"zero\"); } else { record(\"small\", $0); };\n" +
            "    localmessage(\"done\", mul($0, 2));\n" +
            "  };\n" +
            "  onmessage(\"done\")\n" +
            "  {\n" +
            "    record(\"done\", $0);\n" +
            "    if(ge($0, 20)) { terminate(); };\n" +
            "    record(\"after\", $0);\n" +
            "  };\n" +
            "};";

        [Fact]
        public void Story_LoadedAsTextStartsTakesMessagesAndTerminates()
        {
            RecordCommand.EnsureRegistered();
            StoryConfigManager config = StoryConfigManager.NewInstance();
            // The story is loaded under set id 3, and NewStoryInstance needs the same set, so set
            // 4 gives null.
            config.LoadStoryText(c_RunStory, 3);
            Assert.Null(config.NewStoryInstance(7, 4));
            StoryInstance story = config.NewStoryInstance(7, 3);
            Dictionary<string, object> globals = new Dictionary<string, object>();
            // @@ variables are read from the dictionary given as GlobalVariables.
            globals["@@level"] = 12;
            story.GlobalVariables = globals;
            // #35208() is the first commit's GameTimeValue2 under its hidden name: the gfx time.
            TimeUtility.GfxTime = 12.5f;
            story.Start();
            // The tick at 1000 runs the start handler up to wait(100); the wait ends at 1100, not
            // at 1099.
            story.Tick(1000);
            object[] start = Assert.Single(RecordCommand.Take("start"));
            Assert.Equal(new object[] { "start", 1, 12, 12.5f }, start);
            story.Tick(1099);
            Assert.Empty(RecordCommand.Take("waited"));
            story.Tick(1100);
            Assert.Single(RecordCommand.Take("waited"));

            // A small hit: the else branch, then a "done" message whose handler runs on in the same tick.
            story.SendMessage("hit", 3, "x");
            // hit 3 is neither greater than 10 nor 0, so small is recorded; done gets 6, below 20,
            // so after 6 is recorded and the story goes on.
            story.Tick(1200);
            Assert.Equal(new object[] { "small", 3 }, Assert.Single(RecordCommand.Take("small")));
            Assert.Equal(new object[] { "after", 6 }, Assert.Single(RecordCommand.Take("after")));
            Assert.False(story.IsTerminated);

            // Two messages queue for one handler and run one after another; the second ends the story.
            story.SendMessage("hit", 0);
            story.SendMessage("hit", 15, "y");
            story.Tick(1300);
            Assert.Single(RecordCommand.Take("zero"));
            Assert.Empty(RecordCommand.Take("big"));
            story.Tick(1400);
            Assert.Equal(new object[] { "big", 15, "y" }, Assert.Single(RecordCommand.Take("big")));
            Assert.True(story.IsTerminated);
            // done rows are 6, 0 and 30, and after was recorded only for 6 and 0.
            Assert.Equal(new object[] { "done", 30 }, RecordCommand.Take("done")[2]);
            Assert.Equal(2, RecordCommand.Take("after").Count);

            // A second instance from the same config starts from its own first state.
            StoryInstance again = config.NewStoryInstance(7, 3);
            again.GlobalVariables = globals;
            again.Start();
            again.Tick(5000);
            Assert.Equal(2, RecordCommand.Take("start").Count);
            // The second start row shows count 1 again, because the local @count belongs to each
            // instance.
            Assert.Equal(1, RecordCommand.Take("start")[1][1]);
            // Clearing keeps these rows out of later tests.
            RecordCommand.Records.Clear();
        }

        [Fact]
        public void Story_ResetDropsRunningHandlersAndQueuedMessages()
        {
            RecordCommand.EnsureRegistered();
            StoryConfigManager config = StoryConfigManager.NewInstance();
            // Set 0, story 8: start waits 50 and then records r8, while m records m8.
            config.LoadStoryText("story(8){ onmessage(\"start\"){ wait(50); record(\"r8\"); }; onmessage(\"m\"){ record(\"m8\"); }; };", 0);
            StoryInstance story = config.NewStoryInstance(8, 0);
            story.Start();
            story.Tick(0);
            // Reset drops both the waiting start handler and the queued m, so the tick at 100
            // records nothing.
            story.SendMessage("m");
            story.Reset();
            story.Tick(100);
            Assert.Empty(RecordCommand.Take("r8"));
            Assert.Empty(RecordCommand.Take("m8"));
            // After restarting, the tick at 200 begins the wait and the tick at 250 ends it, so r8
            // is recorded exactly once.
            story.Start();
            story.Tick(200);
            story.Tick(250);
            Assert.Single(RecordCommand.Take("r8"));
            RecordCommand.Records.Clear();
        }

        [Fact]
        public void StoryManager_RunsTheSceneStoryFileOnWorldFlags()
        {
            string file = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Data", "Story", "Scene", "SceneStory.dsl");
            StoryManager manager = StoryManager.Instance;
            // ShieldAllStory stops every active story, so the ActiveCount checks below start from
            // nothing.
            manager.ShieldAllStory();
            StoryConfigManager.Instance.Clear();
            manager.LoadStories(100, file);
            Assert.NotNull(manager.GetStory(100));
            // The first tick runs the scene story's start, which sets @@SceneStoryState to
            // running.
            manager.Tick();
            Assert.Equal("running", manager.GetGlobalVariables()["@@SceneStoryState"]);

            // After two HeroDamage flags and a BattleTimeOut, the story writes its final state and
            // is no longer running.
            manager.ActivateStoryByFlag(StoryListenFlagEnum.HeroDamage, new object[] { 1, 2, -40, 0, 1, 99 });
            manager.ActivateStoryByFlag(StoryListenFlagEnum.HeroDamage, new object[] { 1, 2, -10, 0, 0, 99 });
            manager.Tick();
            manager.Tick();
            manager.ActivateStoryByFlag(StoryListenFlagEnum.BattleTimeOut, new object[0]);
            manager.Tick();
            Assert.Equal("timeout after 2 hits, 50 damage", manager.GetGlobalVariables()["@@SceneStoryState"]);
            Assert.Null(manager.GetStory(100));

            // A number flag starts the story of that id, from the set it was loaded in: here story 1 of
            // the GM's default story file, which ends with the battle.
            StoryConfigManager.Instance.LoadStory(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Data", "FightPlanConfig", "Story.xml"), 1);
            // Flags 1 and 100 start both stories; BattleOverEnd then ends story 1 while story 100
            // keeps running.
            manager.ActivateStoryByFlag(1, new string[0]);
            manager.ActivateStoryByFlag(100, new string[0]);
            Assert.Equal(2, manager.ActiveCount);
            manager.Tick();
            manager.ActivateStoryByFlag(StoryListenFlagEnum.BattleOverEnd, new object[0]);
            manager.Tick();
            Assert.Null(manager.GetStory(1));
            Assert.NotNull(manager.GetStory(100));
            manager.ShieldAllStory();
            Assert.Equal(0, manager.ActiveCount);
            // The configs and global variables are cleared so later story tests see neither.
            StoryConfigManager.Instance.Clear();
            manager.GetGlobalVariables().Clear();
        }

        /// <summary>
        /// The first commit's story runner: #918 is its command that publishes an int interface event
        /// (#1800, #1822) while a role is logged in, #35174() the story value of the world's current
        /// scene id. The message comes from the screens' story system over the logic queue.
        /// </summary>
        [Fact]
        public void Runner_ScreenMessageRunsAGmCommandThatPublishesTheWorldsSceneId()
        {
            // NewProcess gives fresh state, and the home path points at the test data so that
            // Scene.xml and scene 1001 come from there.
            TestData.NewProcess();
            HomePath.CurHomePath = TestData.Folder();
            SceneConfigProvider.Instance.Load("Config/Scene.xml");
            // Leaving a pure-client scene that has a player keeps the player's place on the role.
            LobbyClient.Instance.CurrentRole = new RoleInfo();
            Assert.True(WorldSystem.Instance.ChangeScene(1001, true));
            StoryCommandRunner.StoryCommandRunner2 runner = StoryCommandRunner.StoryCommandRunner2.Instance;
            runner.SetStoryDatasWithText("story(5){ onmessage(\"start\"){ }; onmessage(\"show\"){ #918(#35174()); }; };");
            runner.StartStory(5);
            List<int> published = new List<int>();
            // The event names are taken from the string table by index; finally uses the receipt
            // to unsubscribe.
            object receipt = GfxForLogicThread.EventForLogic.Subscribe<int>(global::StringTable.Strings.BycMlY98Yu3(1800), global::StringTable.Strings.BycMlY98Yu3(1822), new MyAction<int>(published.Add));
            try
            {
                // Without a role the command does nothing.
                LobbyClient.Instance.CurrentRole = null;
                // The screens' message goes through the logic queue, so TickLogic must run before
                // the runner's tick can see it.
                GfxModule.Story.GfxStorySystem.Instance.SendMessage("show");
                LogicForGfxThread.TickLogic();
                runner.Tick();
                Assert.Empty(published);

                LobbyClient.Instance.CurrentRole = new RoleInfo();
                GfxModule.Story.GfxStorySystem.Instance.SendMessage("show");
                // Ticking the runner before TickLogic finds the message still queued, so nothing
                // is published.
                runner.Tick();
                Assert.Empty(published);
                LogicForGfxThread.TickLogic();
                runner.Tick();
                // After TickLogic and a runner tick, the command publishes 1001, the scene entered
                // above.
                Assert.Equal(new int[] { 1001 }, published);
            }
            finally
            {
                GfxForLogicThread.EventForLogic.Unsubscribe(receipt);
                TestData.NewProcess();
                // The runner's stories are stopped after the process state is reset.
                runner.StopAll();
            }
        }

        [Fact]
        public void Values_ConvertArgumentsAndMissingVariablesToTheParameterType()
        {
            StoryValue<int> fromText = new StoryValue<int>();
            fromText.InitFromDsl(new ValueData("$0"));
            // $0 binds to argument 0; the text "42.9" becomes the int 42.
            fromText.Substitute(null, new object[] { "42.9" });
            fromText.Evaluate(null);
            Assert.Equal(42, fromText.Value);
            Assert.True(StoryValueHelper.HaveArg(fromText.Flag));

            // The clone keeps the $0 binding; with no arguments it has no value and reads as the
            // int default 0.
            StoryValue<int> missingArg = (StoryValue<int>)fromText.Clone();
            missingArg.Substitute(null, new object[0]);
            missingArg.Evaluate(null);
            Assert.False(missingArg.HaveValue);
            Assert.Equal(0, missingArg.Value);

            StoryInstance instance = new StoryInstance();
            instance.GlobalVariables = new Dictionary<string, object> { { "@Level", 9 } };
            StoryValue<string> level = new StoryValue<string>();
            level.InitFromDsl(new ValueData("@Level"));
            level.Evaluate(instance);
            Assert.Equal("9", level.Value);
            // SetVariable gives this instance an @Level that is read before the global one; the
            // global dictionary keeps 9.
            instance.SetVariable("@Level", 3);
            level.Evaluate(instance);
            Assert.Equal("3", level.Value);
            Assert.Equal(9, instance.GlobalVariables["@Level"]);

            StoryValue<object> unknown = new StoryValue<object>();
            unknown.InitFromDsl(Parse("f(nosuchvalue(1));").ScriptableDatas[0].First.Call.GetParam(0));
            // An unknown call in a parameter is taken as a constant rather than making InitFromDsl
            // fail.
            Assert.True(StoryValueHelper.IsConstant(unknown.Flag));
        }

        [Fact]
        public void Gm_CommandTextAndScriptRunThroughTheStoryCommands()
        {
            RecordCommand.EnsureRegistered();
            // Console form name(p1,p2): numbers become numbers, the rest stays text.
            GmCommandManager.Instance.ExcuteGmCommand("record", "gm", " 5", "1.5", "x y");
            Assert.Equal(new object[] { "gm", 5, 1.5f, "x y" }, Assert.Single(RecordCommand.Take("gm")));

            // The GM script records 1, waits far longer than the test runs, and would then record
            // 2.
            GmScriptSystem.GetInstance().LoadScriptText("story(1){ onmessage(\"start\"){ record(\"gms\", 1); wait(100000); record(\"gms\", 2); }; };");
            GmScriptSystem.GetInstance().Start(1);
            StoryManager.Instance.Tick();
            Assert.Single(RecordCommand.Take("gms"));
            // Reset stops the script during its wait, so no second gms row appears and story 1 is
            // gone from StoryManager.
            GmScriptSystem.GetInstance().Reset();
            StoryManager.Instance.Tick();
            Assert.Single(RecordCommand.Take("gms"));
            Assert.Null(StoryManager.Instance.GetStory(1));
            RecordCommand.Records.Clear();
        }

        [Fact]
        public void Story_WhileRunsOneRoundATickAndRereadsItsCondition()
        {
            RecordCommand.EnsureRegistered();
            StoryConfigManager config = StoryConfigManager.NewInstance();
            // The while loop runs one round per tick and rereads its condition each round. With $0
            // = 3, the ticks at 0 and 1 give two rounds and the tick at 2 the third. The tick at 3
            // finds @i equal to 3 and records end11.
            config.LoadStoryText("story(11){ local{ @i(0); }; onmessage(\"start\"){ while(lt(@i, $0)) { assign(@i, add(@i, 1)); record(\"w11\", @i); }; record(\"end11\", @i); }; };", 0);
            StoryInstance story = config.NewStoryInstance(11, 0);
            // Reset without Start; the handler runs because start is sent directly with the
            // argument 3.
            story.Reset();
            story.SendMessage("start", 3);
            story.Tick(0);
            story.Tick(1);
            Assert.Equal(2, RecordCommand.Take("w11").Count);
            Assert.Empty(RecordCommand.Take("end11"));
            story.Tick(2);
            story.Tick(3);
            Assert.Equal(3, RecordCommand.Take("w11").Count);
            Assert.Equal(new object[] { "end11", 3 }, Assert.Single(RecordCommand.Take("end11")));
            RecordCommand.Records.Clear();
        }

        /// <summary>
        /// A screens' command in a world story: showui runs on the logic tick and opens the window on
        /// the engine's next tick, through GfxStoryCommandHandler.
        /// </summary>
        [Fact]
        public void StoryCommand_ShowuiOpensTheWindowOnTheEngineSide()
        {
            TestData.NewProcess();
            HomePath.CurHomePath = TestData.Folder();
            RunWorldStory("story(12){ onmessage(\"start\"){ showui(\"Recharge\"); }; };", 12, () =>
            {
                Assert.False(UIManager.Instance.IsWindowVisible("Recharge"));
                GfxForLogicThread.TickGfx();
                Assert.True(UIManager.Instance.IsWindowVisible("Recharge"));
            });
        }

        /// <summary>
        /// Loads the story text as story set id, starts story id among the world's stories and ticks it
        /// once, then the check; the windows and stories are gone afterwards.
        /// </summary>
        private static void RunWorldStory(string text, int id, System.Action check)
        {
            // Stories from earlier tests are stopped and their configs cleared before this text is
            // loaded.
            StoryManager manager = StoryManager.Instance;
            manager.ShieldAllStory();
            StoryConfigManager.Instance.Clear();
            try
            {
                StoryConfigManager.Instance.LoadStoryText(text, id);
                // The same value serves as story id and set id, so the story is looked up in the
                // set it was loaded into.
                Assert.True(manager.StartStory(id, id));
                manager.Tick();
                check();
            }
            finally
            {
                // Cleanup closes the windows the story opened, then stops and unloads the stories
                // even when check fails.
                UIManager.Instance.UnLoadAllWindow();
                manager.ShieldAllStory();
                StoryConfigManager.Instance.Clear();
            }
        }

        /// <summary>
        /// Entering the city loads its logic story (Scene.xml's LogicDslFile for scene 1), and the city's
        /// trial button (open from level 6) sends it the place it names.
        /// </summary>
        [Fact]
        public void CityStory_RunsInTheCityAndHearsTheTrialButtonsMove()
        {
            // Starts a session already in the city at level 6, the level the trial button needs.
            LobbyTests.StartInCity((server, lobby) =>
            {
                StoryManager manager = StoryManager.Instance;
                Assert.NotNull(manager.GetStory(1));
                // After the click, the city story stores 1 in @@CityPlayerMoveTarget, checked
                // within Frames' bound of 2000.
                SceneWindowTests.ClickInCity("Entrance-Trial");
                object target = null;
                Assert.True(LobbyTests.Frames(() => manager.GetGlobalVariables().TryGetValue("@@CityPlayerMoveTarget", out target) && 1.Equals(target), 2000));
            }, 6);
        }
    }
}
