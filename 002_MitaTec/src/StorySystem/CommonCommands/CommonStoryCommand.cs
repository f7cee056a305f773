namespace StorySystem.CommonCommands
{
    /// <summary>
    /// commonstory(id): shows the story dialog of StoryDlgConfig row id (its text key and how long it
    /// stays) in the screens' CommonStory window; an id with no row shows nothing.
    /// </summary>
    public sealed class CommonStoryCommand : ArgListCommand
    {
        protected override ArgListCommand NewCommand()
        {
            return new CommonStoryCommand();
        }

        protected override void Run(StoryInstance instance, object[] values)
        {
            if (values.Length <= 0)
            {
                return;
            }
            MitaTec.StoryDlgConfig dlg = MitaTec.StoryDlgConfigProvider.Instance.GetStoryDlgConfig(StoryValueHelper.CastTo<int>(values[0]));
            if (null != dlg)
            {
                MitaTec.GfxForLogicThread.PublishGfxEvent("ge_common_story", "ui", dlg.m_StoryName, dlg.m_IntervalTime);
            }
        }
    }
}
