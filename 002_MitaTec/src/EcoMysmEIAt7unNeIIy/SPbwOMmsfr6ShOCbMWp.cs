using StorySystem;

namespace EcoMysmEIAt7unNeIIy
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1668. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class SPbwOMmsfr6ShOCbMWp : SimpleStoryCommandBase<SPbwOMmsfr6ShOCbMWp, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
