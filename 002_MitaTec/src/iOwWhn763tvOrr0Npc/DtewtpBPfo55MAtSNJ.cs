using StorySystem;

namespace iOwWhn763tvOrr0Npc
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1364. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class DtewtpBPfo55MAtSNJ : SimpleStoryCommandBase<DtewtpBPfo55MAtSNJ, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
