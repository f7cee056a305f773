using StorySystem;

namespace aOZwMDdAXGKEo1tctS
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1172. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class TW73xucFaeGx4LDKXe : SimpleStoryCommandBase<TW73xucFaeGx4LDKXe, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
