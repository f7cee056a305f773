using StorySystem;

namespace NwOenNIr3e9QYytpdq
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1294. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class LuHdSxNADsMdVMKura : SimpleStoryCommandBase<LuHdSxNADsMdVMKura, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
