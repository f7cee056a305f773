using StorySystem;

namespace HrDCTDgyeYT33o96L1
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1342. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class YIaCfqWiLL0GNZEdDL : SimpleStoryCommandBase<YIaCfqWiLL0GNZEdDL, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
