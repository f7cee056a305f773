using StorySystem;

namespace rPPdlbGjY9u0QT4o5X
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1194. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class vCoB5BeW3x2y200nq9 : SimpleStoryCommandBase<vCoB5BeW3x2y200nq9, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
