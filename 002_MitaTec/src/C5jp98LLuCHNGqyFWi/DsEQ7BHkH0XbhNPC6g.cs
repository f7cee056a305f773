using StorySystem;

namespace C5jp98LLuCHNGqyFWi
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1242. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class DsEQ7BHkH0XbhNPC6g : SimpleStoryCommandBase<DsEQ7BHkH0XbhNPC6g, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
