namespace StorySystem
{
    /// <summary>
    /// The game's own story values, each registered under the name its InitFromDsl answers to.
    /// </summary>
    internal static class GameStoryValues
    {
        internal static void Register(StoryValueManager manager)
        {
            manager.RegisterValueFactory(StringTable.Strings.BycMlY98Yu3(35208), new StoryValueFactoryHelper<Story.GameTimeValue.GameTimeValue2>());
        }
    }
}
