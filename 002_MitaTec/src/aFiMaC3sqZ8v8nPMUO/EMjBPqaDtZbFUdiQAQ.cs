using StorySystem;

namespace aFiMaC3sqZ8v8nPMUO
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1146. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class EMjBPqaDtZbFUdiQAQ : SimpleStoryCommandBase<EMjBPqaDtZbFUdiQAQ, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
