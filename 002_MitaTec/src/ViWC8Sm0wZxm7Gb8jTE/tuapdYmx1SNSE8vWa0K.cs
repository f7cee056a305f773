using StorySystem;

namespace ViWC8Sm0wZxm7Gb8jTE
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1502. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class tuapdYmx1SNSE8vWa0K : SimpleStoryCommandBase<tuapdYmx1SNSE8vWa0K, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
