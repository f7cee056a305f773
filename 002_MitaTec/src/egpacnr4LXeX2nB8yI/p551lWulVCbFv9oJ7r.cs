using StorySystem;

namespace egpacnr4LXeX2nB8yI
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1390. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class p551lWulVCbFv9oJ7r : SimpleStoryCommandBase<p551lWulVCbFv9oJ7r, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
