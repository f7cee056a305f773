using StorySystem;

namespace qCk2OCiXshrmvCisj4
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1416. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class oBRh9ETrtso1qDjisu : SimpleStoryCommandBase<oBRh9ETrtso1qDjisu, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
