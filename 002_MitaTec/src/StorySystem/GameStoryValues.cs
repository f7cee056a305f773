/*
 * Registers eleven game value types with a story value manager, each through a
 * StoryValueFactoryHelper for that type, so that the manager can build them by name. Each name
 * comes from a string table lookup by number instead of being written out.
 */
namespace StorySystem
{
    /// <summary>
    /// The game's own story values, each registered under the name its InitFromDsl answers to.
    /// WorldQueryValue and HeroSkillActiveValue answer to an empty name and stay unregistered.
    /// </summary>
    internal static class GameStoryValues
    {
        internal static void Register(StoryValueManager manager)
        {
            // Each call pairs one table entry with one value type, so changing a number changes
            // the name a script must use for that value.
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35208), new StoryValueFactoryHelper<Story.GameTimeValue.GameTimeValue2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35174), new StoryValueFactoryHelper<Story.CurrentSceneId.CurrentSceneId2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(34256), new StoryValueFactoryHelper<Story.WorldStateValue.WorldStateValue2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(34422), new StoryValueFactoryHelper<Story.WorldValueByArg.WorldValueByArg2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(34454), new StoryValueFactoryHelper<Story.NpcCombatFlag.NpcCombatFlag2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35012), new StoryValueFactoryHelper<Story.RoomIdValue.RoomIdValue2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35076), new StoryValueFactoryHelper<Story.RoomServerPlayerId.RoomServerPlayerId2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35110), new StoryValueFactoryHelper<Story.IsRoomServerRun.IsRoomServerRun2>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35146), new StoryValueFactoryHelper<Story.CurrentRoomValue.CurrentRoomValue2>());
            // These last two value types, aIGilN1gNAOy1nd6tQ5.AllUserIdsValue and
            // Nlbimn1OATZiQeAeQNP.CombatingUserIdsValue, are taken from outside the Story
            // namespace used above.
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(34232), new StoryValueFactoryHelper<aIGilN1gNAOy1nd6tQ5.AllUserIdsValue>());
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35046), new StoryValueFactoryHelper<Nlbimn1OATZiQeAeQNP.CombatingUserIdsValue>());
        }
    }
}
