using StorySystem;

namespace qNO9LGOVPLa20rqW6t
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1094. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class GfW0lWZlo2jDWUn5Oj : SimpleStoryCommandBase<GfW0lWZlo2jDWUn5Oj, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
