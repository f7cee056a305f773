using StorySystem;

namespace lyfnL1zTj3cvBumOoe
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1438. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class dZ8p4cSN57A4m4qWyv : SimpleStoryCommandBase<dZ8p4cSN57A4m4qWyv, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
