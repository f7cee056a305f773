using StorySystem;

namespace GWRnAk2TDhYA0IRnQP
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1216. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class wSCGHAQcYcU1vRwpgr : SimpleStoryCommandBase<wSCGHAQcYcU1vRwpgr, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
