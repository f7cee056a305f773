/*
 * A singleton runs story scripts. It loads story definitions into a StoryConfigManager, starts
 * instances by story id, ticks them with the local clock, broadcasts messages to them, and pools
 * finished instances for reuse. Each started story is wrapped in a StoryEntry that sits in two
 * collections: m_stories holds the running entries, and m_storyGroups keeps every entry created
 * for an id, with IsInUse marking which ones are busy. Loading new story data empties
 * m_storyGroups and the manager but leaves m_stories alone. The rest of the file defines story
 * commands that RegisterCommandFactories registers under the GM group; each acts once and returns
 * false.
 */
using System.Collections.Generic;
using MitaTec;
using StorySystem;
using Strings = StringTable.Strings;
namespace StoryCommandRunner
{
    sealed internal class StoryCommandRunner2
    {
        /// <summary>
        /// Pairs a story instance with the id it was created for. IsInUse is set when CachedEntry
        /// hands the entry out and cleared by CacheStoryToPool, and FetchCachedEntry relies on that
        /// flag to find a reusable entry.
        /// </summary>
        private class StoryEntry
        {
            internal int StoryId;
            internal StoryInstance Runner;
            internal bool IsInUse;
        }
        #region Static accessor
        /// <summary>
        /// The instance is created eagerly when the type is initialised, so the collections built
        /// by the private constructor exist before any member is used.
        /// </summary>
        private static StoryCommandRunner2 s_instance = new StoryCommandRunner2();
        internal static StoryCommandRunner2 Instance { get { return s_instance; } }
        #endregion
        #region Member variables
        /// <summary>
        /// StartStory assigns this same dictionary to every runner it starts, and StopAll empties
        /// it.
        /// </summary>
        private Dictionary<string, object> m_globalVariables;
        /// <summary>
        /// These are the running entries in start order. Every loop over them walks backward so
        /// that RemoveAt(i) does not shift entries that are still to be visited.
        /// </summary>
        private List<StoryEntry> m_stories;
        /// <summary>
        /// This is the pool keyed by story id. One id can hold several entries when it is started
        /// again while an earlier instance still runs. Entries stay listed here after they finish,
        /// so later starts can reuse them.
        /// </summary>
        private Dictionary<int, List<StoryEntry>> m_storyGroups;
        /// <summary>
        /// Holds the loaded story definitions. CachedEntry asks it for a new StoryInstance when the
        /// pool has no free entry.
        /// </summary>
        private StoryConfigManager m_manager;
        #endregion
        /// <summary>
        /// Binds each command type to a name in the GM command group. Each name comes from the
        /// string table by index, and each StoryCommandFactoryHelper produces instances of its type
        /// argument.
        /// </summary>
        internal void RegisterCommandFactories()
        {
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(832), new StoryCommandFactoryHelper<WorldResetCommands.WorldResetCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(858), new StoryCommandFactoryHelper<RoleFourIntCommands.RoleFourIntCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(890), new StoryCommandFactoryHelper<RoleSingleIntCommands.RoleSingleIntCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(918), new StoryCommandFactoryHelper<PublishIntEventCommands.PublishIntEventCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(952), new StoryCommandFactoryHelper<RoleNoArgCommands.RoleNoArgCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(990), new StoryCommandFactoryHelper<PublishPairEventCommands.PublishPairEventCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1020), new StoryCommandFactoryHelper<PublishPairAltEventCommands.PublishPairAltEventCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1062), new StoryCommandFactoryHelper<ItemWearPartsCommands.ItemWearPartsCommand>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1094), new StoryCommandFactoryHelper<qNO9LGOVPLa20rqW6t.GfW0lWZlo2jDWUn5Oj>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1118), new StoryCommandFactoryHelper<PhoHZEyaXlKtaKPHeu.aIMlhYfuJBgRLqTrxt>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1146), new StoryCommandFactoryHelper<aFiMaC3sqZ8v8nPMUO.EMjBPqaDtZbFUdiQAQ>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1172), new StoryCommandFactoryHelper<aOZwMDdAXGKEo1tctS.TW73xucFaeGx4LDKXe>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1194), new StoryCommandFactoryHelper<rPPdlbGjY9u0QT4o5X.vCoB5BeW3x2y200nq9>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1216), new StoryCommandFactoryHelper<GWRnAk2TDhYA0IRnQP.wSCGHAQcYcU1vRwpgr>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1242), new StoryCommandFactoryHelper<C5jp98LLuCHNGqyFWi.DsEQ7BHkH0XbhNPC6g>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1268), new StoryCommandFactoryHelper<jaZRKiKx7CbQ5wm4H5.NfJYltqIKXUUjrDJiE>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1294), new StoryCommandFactoryHelper<NwOenNIr3e9QYytpdq.LuHdSxNADsMdVMKura>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1320), new StoryCommandFactoryHelper<jXN0Ztv7NR8klJymjG.tdPAxSVHs1AQnsreQh>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1342), new StoryCommandFactoryHelper<HrDCTDgyeYT33o96L1.YIaCfqWiLL0GNZEdDL>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1364), new StoryCommandFactoryHelper<iOwWhn763tvOrr0Npc.DtewtpBPfo55MAtSNJ>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1390), new StoryCommandFactoryHelper<egpacnr4LXeX2nB8yI.p551lWulVCbFv9oJ7r>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1416), new StoryCommandFactoryHelper<qCk2OCiXshrmvCisj4.oBRh9ETrtso1qDjisu>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1438), new StoryCommandFactoryHelper<lyfnL1zTj3cvBumOoe.dZ8p4cSN57A4m4qWyv>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1456), new StoryCommandFactoryHelper<XL39YgmmS1qygdBxkwJ.s6tEEsmoB9Ux802l8cC>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1468), new StoryCommandFactoryHelper<E6CGJZmFE9qBtSBGtXM.lnQi0ym9fH19ehUp7Ml>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1502), new StoryCommandFactoryHelper<ViWC8Sm0wZxm7Gb8jTE.tuapdYmx1SNSE8vWa0K>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1530), new StoryCommandFactoryHelper<HRLGi6mp7p4AEOFIbJB.kX2Uvqm1EPF7KeFl7N4>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1556), new StoryCommandFactoryHelper<iLSqw2m44NcjsvuWPjx.JNlBd3m5NaW1JiY8jTp>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1576), new StoryCommandFactoryHelper<J8RdQ9mJZO2lpk26aPe.xhy0YLmU60qbnqEGki3>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1600), new StoryCommandFactoryHelper<jaIpCcmk8xGBwQcPJaS.RPOw81mXAXfGfMkmLSr>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1618), new StoryCommandFactoryHelper<GO3TkHmj9OgyNECuy4c.tAKrhem8TV8c6f5Nj5w>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1644), new StoryCommandFactoryHelper<K8uxTBmwYJiCqxtfQEc.ib37vvmDhrX9sqkl0jY>());
            StoryCommandManager.Instance.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GM, Strings.BycMlY98Yu3(1668), new StoryCommandFactoryHelper<EcoMysmEIAt7unNeIIy.SPbwOMmsfr6ShOCbMWp>());
        }
        /// <summary>
        /// Counts only the running entries; idle pooled entries in m_storyGroups are not included.
        /// </summary>
        internal int ActiveCount { get { return m_stories.Count; } }
        /// <summary>
        /// Exposes the dictionary that StartStory hands to each runner, not a separate copy made
        /// here.
        /// </summary>
        internal Dictionary<string, object> GlobalVariables { get { return m_globalVariables; } }
        /// <summary>
        /// Clears the shared variables first, then resets every running entry and marks it free.
        /// The entries stay in m_storyGroups, so the next StartStory of the same id reuses them
        /// instead of building a new instance.
        /// </summary>
        internal void StopAll()
        {
            m_globalVariables.Clear();

            int count = m_stories.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                StoryEntry storyEntry = m_stories[i];
                if (storyEntry != null)
                {
                    CacheStoryToPool(storyEntry);
                    m_stories.RemoveAt(i);
                }
            }

            // The loop skips null slots without removing them. This Clear drops those as well, so
            // m_stories ends empty.
            m_stories.Clear();
        }

        /// <summary>
        /// The three loaders differ only in which manager method reads the input. Each one first
        /// empties m_storyGroups and the manager, so no pooled runner built from the previous
        /// definitions can be handed out for the new ones.
        /// </summary>
        internal void LoadStory(string text)
        {
            m_storyGroups.Clear();
            m_manager.Clear();
            m_manager.LoadStory(text, 0);
        }

        internal void SetStoryDatasWithText(string text)
        {
            m_storyGroups.Clear();
            m_manager.Clear();
            m_manager.LoadStoryText(text, 0);
        }

        internal void LoadStoryCode(string code)
        {
            m_storyGroups.Clear();
            m_manager.Clear();
            m_manager.LoadStoryCode(code, 0);
        }

        /// <summary>
        /// Gets a free pooled entry or a newly created one and starts it. If the manager cannot
        /// create an instance for the id, CachedEntry logs an error and returns null, and nothing
        /// is added.
        /// </summary>
        internal void StartStory(int storyId)
        {
            StoryEntry storyEntry = CachedEntry(storyId);
            if (storyEntry != null)
            {
                // The entry joins the running list before Start, so the next Tick and
                // BroadcastMessage reach it.
                m_stories.Add(storyEntry);
                // Context and globals are assigned on every start, including for reused entries
                // that went through Reset.
                storyEntry.Runner.Context = MitaTec.WorldSystem.Instance;
                storyEntry.Runner.GlobalVariables = m_globalVariables;
                storyEntry.Runner.Start();
                MitaTec.LogSystem.Info(Strings.BycMlY98Yu3(1692), storyId);
            }
        }

        /// <summary>
        /// Stops every running entry with this id, so an id that was started twice is stopped twice
        /// in one call. An id that is not running leaves the list unchanged. Unlike StopAll, there
        /// is no null check on the entries.
        /// </summary>
        internal void StopStory(int storyId)
        {
            int count = m_stories.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                StoryEntry storyEntry = m_stories[i];
                if (storyEntry.StoryId == storyId)
                {
                    CacheStoryToPool(storyEntry);
                    m_stories.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// One timestamp is read and passed to every runner, so all stories in a tick see the same
        /// time.
        /// </summary>
        internal void Tick()
        {
            long currentTimeMillisecond = MitaTec.TimeUtility.GetLocalMilliseconds();

            int count = m_stories.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                StoryEntry storyEntry = m_stories[i];
                storyEntry.Runner.Tick(currentTimeMillisecond);
                // A story that reports termination right after its tick is reset, marked free, and
                // removed within the same call, so it is not ticked again.
                if (storyEntry.Runner.IsTerminated)
                {
                    CacheStoryToPool(storyEntry);
                    m_stories.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Sends the message and arguments to each running entry without removing any. Because the
        /// walk goes backward, the most recently started story receives it first.
        /// </summary>
        internal void BroadcastMessage(string message, params object[] args)
        {
            int count = m_stories.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                StoryEntry storyEntry = m_stories[i];
                storyEntry.Runner.SendMessage(message, args);
            }
        }
        #region Methods
        /// <summary>
        /// Resets the runner and marks the entry free. It does not take the entry out of m_stories;
        /// every caller does that right after with RemoveAt. The entry stays in its group list for
        /// reuse.
        /// </summary>
        void CacheStoryToPool(StoryEntry cachedEntry)
        {
            cachedEntry.Runner.Reset();
            cachedEntry.IsInUse = false;
        }

        /// <summary>
        /// Appends the entry to its id's list, creating the list on first use.
        /// </summary>
        void CacheEntry(int storyGroupId, StoryEntry cachedEntry)
        {
            List<StoryEntry> group;
            if (m_storyGroups.TryGetValue(storyGroupId, out group))
            {
                group.Add(cachedEntry);
            }
            else
            {
                group = new List<StoryEntry>();
                group.Add(cachedEntry);
                m_storyGroups.Add(storyGroupId, group);
            }
        }

        /// <summary>
        /// Returns the first entry in list order whose IsInUse is false, or null when the id has no
        /// group or every entry is busy. For a group of [busy, free, free], the entry at index 1 is
        /// returned.
        /// </summary>
        StoryEntry FetchCachedEntry(int storyGroupId)
        {
            StoryEntry result = null;

            List<StoryEntry> group;
            if (m_storyGroups.TryGetValue(storyGroupId, out group))
            {
                int count = group.Count;
                for (int i = 0; i < count; i++)
                {
                    if (!group[i].IsInUse)
                    {
                        result = group[i];
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reuse comes first, creation second. Starting id 5 twice while the first is still running
        /// creates two entries in group 5. Once both have ended, the next start of id 5 gets the
        /// first of them again. A newly created entry is marked in use before it is pooled, so a
        /// lookup cannot return it a second time.
        /// </summary>
        StoryEntry CachedEntry(int storyId)
        {
            StoryEntry entry = FetchCachedEntry(storyId);
            if (entry == null)
            {
                StoryInstance storyInstance = m_manager.NewStoryInstance(storyId, 0);
                if (storyInstance == null)
                {
                    MitaTec.LogSystem.Error(Strings.BycMlY98Yu3(1724), storyId);
                    return null;
                }

                StoryEntry newEntry = new StoryEntry();
                newEntry.StoryId = storyId;
                newEntry.Runner = storyInstance;
                newEntry.IsInUse = true;

                CacheEntry(storyId, newEntry);

                return newEntry;
            }
            else
            {
                entry.IsInUse = true;
                return entry;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Private, so s_instance is the only object of this class.
        /// </summary>
        private StoryCommandRunner2()
        {
            m_globalVariables = new Dictionary<string, object>();

            // 剧情脚本
            m_stories = new List<StoryEntry>();
            m_storyGroups = new Dictionary<int, List<StoryEntry>>();
            m_manager = StoryConfigManager.NewInstance();
        }
        #endregion
    }
}

namespace WorldResetCommands
{
    /// <summary>
    /// Reinitialises the world through WorldSystem. It takes no parameters and, unlike the other
    /// commands here, does not check for a current role.
    /// </summary>
    class WorldResetCommand : SimpleStoryCommandBase<WorldResetCommand, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            MitaTec.WorldSystem.Instance.InitWorld();
            return false;
        }
    }
}

namespace RoleFourIntCommands
{
    /// <summary>
    /// Reads four ints in parameter order and passes them in the same order to O5dieXRvSs. If there
    /// is no current lobby role, nothing is sent.
    /// </summary>
    class RoleFourIntCommand : SimpleStoryCommandBase<RoleFourIntCommand, StoryValueParam<int, int, int, int>>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<int, int, int, int> _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                int type = _params.Param1Value;
                int equipType = _params.Param2Value;
                int equipSlot = _params.Param3Value;
                int itemId = _params.Param4Value;

                LobbyNetwork.LobbyNetworkSystem.Instance.O5dieXRvSs(type, equipType, equipSlot, itemId);
            }
            return false;
        }
    }
}

namespace RoleSingleIntCommands
{
    /// <summary>
    /// Forwards its single int to BlhizKEleX, but only while the lobby client has a current role.
    /// </summary>
    class RoleSingleIntCommand : SimpleStoryCommandBase<RoleSingleIntCommand, StoryValueParam<int>>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<int> _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                int level = _params.Param1Value;
                LobbyNetwork.LobbyNetworkSystem.Instance.BlhizKEleX(level);
            }

            return false;
        }
    }
}

namespace PublishIntEventCommands
{
    /// <summary>
    /// Publishes an event on the logic-thread event channel, with its name and group taken from the
    /// string table and the int as the only payload. Nothing is published without a current role.
    /// </summary>
    class PublishIntEventCommand : SimpleStoryCommandBase<PublishIntEventCommand, StoryValueParam<int>>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<int> _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                int itemId = _params.Param1Value;
                MitaTec.GfxForLogicThread.EventForLogic.Publish(Strings.BycMlY98Yu3(1800), Strings.BycMlY98Yu3(1822), itemId);
            }

            return false;
        }
    }
}

namespace RoleNoArgCommands
{
    /// <summary>
    /// Calls ag2rAI5T5E with no arguments when a current role exists; otherwise it does nothing.
    /// </summary>
    class RoleNoArgCommand : SimpleStoryCommandBase<RoleNoArgCommand, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                LobbyNetwork.LobbyNetworkSystem.Instance.ag2rAI5T5E();
            }

            return false;
        }
    }
}

namespace PublishPairEventCommands
{
    /// <summary>
    /// Publishes the two ints, in parameter order, as the payload of a string-table event. It uses
    /// the same second string index, 1870, as the other two-int command and the item command below.
    /// </summary>
    class PublishPairEventCommand : SimpleStoryCommandBase<PublishPairEventCommand, StoryValueParam<int, int>>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<int, int> _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                int actorIndex = _params.Param1Value;
                int wearSlotType = _params.Param2Value;

                MitaTec.GfxForLogicThread.EventForLogic.Publish(Strings.BycMlY98Yu3(1830), Strings.BycMlY98Yu3(1870), actorIndex, wearSlotType);
            }

            return false;
        }
    }
}

namespace PublishPairAltEventCommands
{
    /// <summary>
    /// Matches the previous command except for the first event string index, so the same two ints
    /// reach a different event.
    /// </summary>
    class PublishPairAltEventCommand : SimpleStoryCommandBase<PublishPairAltEventCommand, StoryValueParam<int, int>>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<int, int> _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                int actorIndex = _params.Param1Value;
                int wearSlotType = _params.Param2Value;

                MitaTec.GfxForLogicThread.EventForLogic.Publish(Strings.BycMlY98Yu3(1884), Strings.BycMlY98Yu3(1870), actorIndex, wearSlotType);
            }

            return false;
        }
    }
}

namespace ItemWearPartsCommands
{
    /// <summary>
    /// Looks up an item configuration by the int parameter. When there is no role or no
    /// configuration for that id, nothing is published.
    /// </summary>
    class ItemWearPartsCommand : SimpleStoryCommandBase<ItemWearPartsCommand, StoryValueParam<int>>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<int> _params, long currentTime)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                int level = _params.Param1Value;
                ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(level);
                if (itemConfig != null)
                {
                    // Publishes two events in a fixed order. The first carries only the
                    // configuration's m_WearParts, wrapped in an object array. The second carries
                    // the item id, a zero, and the same m_WearParts.
                    MitaTec.GfxForLogicThread.EventForLogic.Publish(Strings.BycMlY98Yu3(1938), Strings.BycMlY98Yu3(1870), new object[] { itemConfig.m_WearParts });
                    MitaTec.GfxForLogicThread.EventForLogic.Publish(Strings.BycMlY98Yu3(1982), Strings.BycMlY98Yu3(1870), level, 0, itemConfig.m_WearParts);
                }
            }

            return false;
        }
    }
}
