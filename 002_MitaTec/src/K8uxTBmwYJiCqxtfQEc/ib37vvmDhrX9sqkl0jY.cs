using StorySystem;

namespace K8uxTBmwYJiCqxtfQEc
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1644. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class ib37vvmDhrX9sqkl0jY : SimpleStoryCommandBase<ib37vvmDhrX9sqkl0jY, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
