using StorySystem;

namespace E6CGJZmFE9qBtSBGtXM
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1468. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class lnQi0ym9fH19ehUp7Ml : SimpleStoryCommandBase<lnQi0ym9fH19ehUp7Ml, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
