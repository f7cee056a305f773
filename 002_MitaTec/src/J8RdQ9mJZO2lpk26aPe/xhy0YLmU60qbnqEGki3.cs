using StorySystem;

namespace J8RdQ9mJZO2lpk26aPe
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1576. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class xhy0YLmU60qbnqEGki3 : SimpleStoryCommandBase<xhy0YLmU60qbnqEGki3, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
