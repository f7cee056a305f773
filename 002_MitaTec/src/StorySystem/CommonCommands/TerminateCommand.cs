namespace StorySystem.CommonCommands
{
    /// <summary>
    /// terminate(): ends the story; no command after it runs.
    /// </summary>
    public sealed class TerminateCommand : SimpleStoryCommandBase<TerminateCommand, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            instance.IsTerminated = true;
            return false;
        }
    }
}
