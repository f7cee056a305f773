using StorySystem;

namespace jXN0Ztv7NR8klJymjG
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1320. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class tdPAxSVHs1AQnsreQh : SimpleStoryCommandBase<tdPAxSVHs1AQnsreQh, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
