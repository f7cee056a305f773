using StorySystem;

namespace iLSqw2m44NcjsvuWPjx
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1556. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class JNlBd3m5NaW1JiY8jTp : SimpleStoryCommandBase<JNlBd3m5NaW1JiY8jTp, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
