using StorySystem;

namespace GO3TkHmj9OgyNECuy4c
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1618. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class tAKrhem8TV8c6f5Nj5w : SimpleStoryCommandBase<tAKrhem8TV8c6f5Nj5w, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
