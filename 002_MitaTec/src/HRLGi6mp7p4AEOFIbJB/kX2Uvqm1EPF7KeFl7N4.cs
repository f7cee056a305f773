using StorySystem;

namespace HRLGi6mp7p4AEOFIbJB
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1530. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class kX2Uvqm1EPF7KeFl7N4 : SimpleStoryCommandBase<kX2Uvqm1EPF7KeFl7N4, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
