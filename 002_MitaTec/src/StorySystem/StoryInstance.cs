/*
 * A story is read once by Init into default local values and message handlers, then used as a
 * template: Clone copies the id, the defaults and clones of the handlers, and Reset rebuilds the
 * live locals from those defaults. SendMessage only queues arguments on the handler of that name,
 * and Tick later lets each handler, in the order it was declared, advance its own command list.
 * Context and GlobalVariables are not cloned and must be set on each instance before it runs. The
 * global dictionary is handed in from outside and may be null, in which case writes to @@ names
 * are dropped.
 */
using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// One running story:
    ///   story(id)
    ///   {
    ///     local { @count(0); @name("x"); };
    ///     onmessage("start") { ... };
    ///     onmessage("other") { ... };
    ///   };
    /// Start sends it "start"; SendMessage queues a message for its handler; Tick runs the handlers.
    /// It ends only through the terminate command. Locals are its own; GlobalVariables are shared
    /// with whoever set them.
    /// </summary>
    public sealed class StoryInstance
    {
        private int m_StoryId = 0;
        private object m_Context = null;
        private bool m_IsTerminated = false;
        private bool m_IsInTick = false;
        private long m_CurrentTime = 0;
        /// <summary>
        /// Null until the owner assigns a shared dictionary; SetVariable skips @@ names while it is
        /// null.
        /// </summary>
        private Dictionary<string, object> m_GlobalVariables = null;
        private Dictionary<string, object> m_LocalVariables = new Dictionary<string, object>();
        /// <summary>
        /// The initial values read from local { } blocks, kept apart from the live locals so Reset
        /// and Clone can restore them.
        /// </summary>
        private Dictionary<string, object> m_PreInitedLocalVariables = new Dictionary<string, object>();
        private List<StoryMessageHandler> m_MessageHandlers = new List<StoryMessageHandler>();
        /// <summary>
        /// Holds the same handler objects as m_MessageHandlers: the list keeps declaration order
        /// for Tick, and the map gives SendMessage its lookup by message id.
        /// </summary>
        private Dictionary<string, StoryMessageHandler> m_MessageHandlerMap = new Dictionary<string, StoryMessageHandler>();

        public int StoryId
        {
            get { return m_StoryId; }
            set { m_StoryId = value; }
        }
        /// <summary>
        /// What the story runs in (the world); commands and values may read it.
        /// </summary>
        public object Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }
        public Dictionary<string, object> GlobalVariables
        {
            get { return m_GlobalVariables; }
            set { m_GlobalVariables = value; }
        }
        public Dictionary<string, object> LocalVariables
        {
            get { return m_LocalVariables; }
        }
        public bool IsTerminated
        {
            get { return m_IsTerminated; }
            set { m_IsTerminated = value; }
        }
        public bool IsInTick
        {
            get { return m_IsInTick; }
        }
        /// <summary>
        /// The time of the current or last tick, in milliseconds.
        /// </summary>
        public long CurrentTime
        {
            get { return m_CurrentTime; }
        }

        /// <summary>
        /// Reads story(id) { ... } (or script(id) { ... }); false, logged, when config is not one.
        /// </summary>
        public bool Init(ScriptableData.ISyntaxComponent config)
        {
            ScriptableData.FunctionData story = config as ScriptableData.FunctionData;
            ScriptableData.StatementData statement = config as ScriptableData.StatementData;
            // A StatementData holding several functions means stories written without ';' between
            // them, as in story(1){...} story(2){...}; only the first is read and story 2 is lost.
            if (null == story && null != statement)
            {
                if (statement.GetFunctionNum() > 1)
                {
                    MitaTec.LogSystem.Error("StoryInstance: ';' missing after the story of line {0}, the stories after it are left out", statement.GetLine());
                }
                story = statement.First;
            }
            if (null == story || (story.GetId() != "story" && story.GetId() != "script"))
            {
                MitaTec.LogSystem.Error("StoryInstance: story(id) {{ ... }} expected, line {0}", null != config ? config.GetLine() : -1);
                return false;
            }
            int storyId;
            // Parameter 0 must parse as an int: story(12) gives 12, while a non-numeric id fails
            // before any state is changed.
            if (!int.TryParse(story.Call.GetParamId(0), out storyId))
            {
                MitaTec.LogSystem.Error("StoryInstance: bad story id {0}, line {1}", story.Call.GetParamId(0), story.GetLine());
                return false;
            }
            m_StoryId = storyId;
            // Parts may come in any order and mix; a bad part is logged and skipped, so Init still
            // returns true for a story with broken parts.
            for (int i = 0; i < story.GetStatementNum(); ++i)
            {
                ScriptableData.ISyntaxComponent item = story.GetStatement(i);
                ScriptableData.FunctionData func = item as ScriptableData.FunctionData;
                if (null == func)
                {
                    MitaTec.LogSystem.Error("StoryInstance: story {0}: local {{ }} or onmessage(name) {{ }} expected, line {1}", m_StoryId, item.GetLine());
                    continue;
                }
                if (func.GetId() == "local")
                {
                    LoadLocals(func);
                }
                else if (func.GetId() == "onmessage")
                {
                    StoryMessageHandler handler = new StoryMessageHandler();
                    handler.Load(func);
                    AddHandler(handler);
                }
                else
                {
                    MitaTec.LogSystem.Error("StoryInstance: story {0}: unknown part {1}, line {2}", m_StoryId, func.GetId(), func.GetLine());
                }
            }
            return true;
        }

        /// <summary>
        /// The clone starts with empty live locals, not terminated and with no Context or globals;
        /// StoryManager.StartStoryInstance sets these and calls Reset before use.
        /// </summary>
        public StoryInstance Clone()
        {
            StoryInstance obj = new StoryInstance();
            obj.m_StoryId = m_StoryId;
            foreach (KeyValuePair<string, object> pair in m_PreInitedLocalVariables)
            {
                obj.m_PreInitedLocalVariables.Add(pair.Key, pair.Value);
            }
            for (int i = 0; i < m_MessageHandlers.Count; ++i)
            {
                // AddHandler rebuilds the map for the clone; the source's handlers are already
                // unique, so nothing is rejected here.
                obj.AddHandler(m_MessageHandlers[i].Clone());
            }
            return obj;
        }

        /// <summary>
        /// Runs the story from the beginning: locals to their first values, then "start".
        /// </summary>
        public void Start()
        {
            // Reset clears every handler's queue, so it must come before SendMessage, or the
            // "start" message would be dropped.
            Reset();
            SendMessage("start");
        }

        /// <summary>
        /// Queues the message for its handler; a message the story has no handler for is dropped.
        /// </summary>
        public void SendMessage(string msgId, params object[] args)
        {
            StoryMessageHandler handler;
            // The null check keeps TryGetValue from being given a null key.
            if (null != msgId && m_MessageHandlerMap.TryGetValue(msgId, out handler))
            {
                handler.Enqueue(args);
            }
        }

        public void Tick(long currentTime)
        {
            // A terminated story neither runs nor updates CurrentTime until Reset clears the flag.
            if (m_IsTerminated)
            {
                return;
            }
            m_CurrentTime = currentTime;
            m_IsInTick = true;
            // A message a command sends to a handler declared later in this story can start within
            // this same tick, if that handler is idle; one sent to an earlier handler waits for
            // the next tick.
            for (int i = 0; i < m_MessageHandlers.Count; ++i)
            {
                m_MessageHandlers[i].Tick(this, currentTime);
                // Handlers after the one that ran terminate do not run this tick.
                if (m_IsTerminated)
                {
                    break;
                }
            }
            m_IsInTick = false;
        }

        /// <summary>
        /// Stops every handler, drops waiting messages and sets the locals back; the story can be
        /// started again.
        /// </summary>
        public void Reset()
        {
            m_IsTerminated = false;
            m_IsInTick = false;
            // Values set while the story ran are dropped, and each local returns to its value from
            // local { }.
            m_LocalVariables.Clear();
            foreach (KeyValuePair<string, object> pair in m_PreInitedLocalVariables)
            {
                m_LocalVariables.Add(pair.Key, pair.Value);
            }
            for (int i = 0; i < m_MessageHandlers.Count; ++i)
            {
                // Each handler drops its waiting messages and resets its commands, so no work
                // carries over into a restart.
                m_MessageHandlers[i].Reset();
            }
        }

        public void Analyze()
        {
            for (int i = 0; i < m_MessageHandlers.Count; ++i)
            {
                m_MessageHandlers[i].Analyze(this);
            }
        }

        /// <summary>
        /// True while a handler runs or a message waits.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                for (int i = 0; i < m_MessageHandlers.Count; ++i)
                {
                    // A triggered handler is part way through its command list, usually held by a
                    // command that waits.
                    if (m_MessageHandlers[i].IsTriggered || m_MessageHandlers[i].PendingCount > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool HaveMessageHandler(string msgId)
        {
            return m_MessageHandlerMap.ContainsKey(msgId);
        }

        /// <summary>
        /// Sets a variable: @@name in the globals, any other name in the locals.
        /// </summary>
        public void SetVariable(string name, object value)
        {
            // For example "@@score" goes to the shared globals, while "@count" or any other name
            // goes to this story's locals.
            if (name.StartsWith("@@"))
            {
                if (null != m_GlobalVariables)
                {
                    m_GlobalVariables[name] = value;
                }
            }
            else
            {
                m_LocalVariables[name] = value;
            }
        }

        private void AddHandler(StoryMessageHandler handler)
        {
            // A second onmessage with the same id is left out entirely, so its commands never run.
            if (m_MessageHandlerMap.ContainsKey(handler.MessageId))
            {
                MitaTec.LogSystem.Error("StoryInstance: story {0} handles {1} twice, the first is kept", m_StoryId, handler.MessageId);
                return;
            }
            m_MessageHandlers.Add(handler);
            m_MessageHandlerMap.Add(handler.MessageId, handler);
        }

        private void LoadLocals(ScriptableData.FunctionData func)
        {
            for (int i = 0; i < func.GetStatementNum(); ++i)
            {
                ScriptableData.ISyntaxComponent item = func.GetStatement(i);
                ScriptableData.CallData call = item as ScriptableData.CallData;
                object initValue = null;
                // A local with no parameter, or whose first parameter is not a constant value,
                // starts as null.
                if (null != call && call.GetParamNum() > 0)
                {
                    ScriptableData.ValueData val = call.GetParam(0) as ScriptableData.ValueData;
                    if (null != val)
                    {
                        initValue = StoryValueHelper.ParseConstant(val);
                    }
                    else
                    {
                        MitaTec.LogSystem.Error("StoryInstance: story {0}: local {1} needs a constant, line {2}", m_StoryId, item.GetId(), item.GetLine());
                    }
                }
                // The indexer lets a name repeated in one or several local blocks keep its last
                // value.
                m_PreInitedLocalVariables[item.GetId()] = initValue;
            }
        }
    }
}
