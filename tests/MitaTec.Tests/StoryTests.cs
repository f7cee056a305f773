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
        public static readonly List<object[]> Records = new List<object[]>();

        protected override StorySystem.CommonCommands.ArgListCommand NewCommand()
        {
            return new RecordCommand();
        }

        protected override void Run(StoryInstance instance, object[] values)
        {
            lock (Records)
            {
                Records.Add(values);
            }
        }

        internal static void EnsureRegistered()
        {
            if (!StoryCommandManager.Instance.IsRegistered("record"))
            {
                StoryCommandManager.Instance.RegisterCommandFactory(StoryCommandGroupDefine.GM, "record", new StoryCommandFactoryHelper<RecordCommand>());
            }
        }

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
        private static ScriptableDataFile Parse(string text)
        {
            ScriptableDataFile file = new ScriptableDataFile();
            Assert.True(file.LoadFromString(text, "test"), string.Join("\n", file.Errors));
            return file;
        }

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
            Assert.True(empty.HaveParam());
            Assert.Equal(0, empty.GetParamNum());
            Assert.Equal(5, handler.GetStatement(0).GetLine());
            Assert.Equal("second", file.ScriptableDatas[1].GetId());
        }

        [Fact]
        public void Parser_StringsKeepEscapesSeparatorsAndCommentMarks()
        {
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
            Assert.Contains("';' expected", ParseError("story(1) { a() b() };"));
            Assert.Contains("')' expected", ParseError("a(1, 2;"));
            Assert.Contains("'}' expected", ParseError("story(1) { a();"));
            Assert.Contains("test(3): unexpected character '='", ParseError("\n\n@a = 1;"));
            Assert.Contains("comment not closed", ParseError("a(); /* open"));
            Assert.Contains("';' expected", ParseError("a() b();"));
        }
    }
}
