using StorySystem;

namespace XL39YgmmS1qygdBxkwJ
{
    /// <summary>
    /// A GM story command, registered by StoryCommandRunner2 under the hidden name 1456. Nothing in
    /// the tree tells what it did, so it takes no parameters and does nothing when run.
    /// </summary>
    internal sealed class s6tEEsmoB9Ux802l8cC : SimpleStoryCommandBase<s6tEEsmoB9Ux802l8cC, StoryValueParam>
    {
        protected override bool ExecCommand(StoryInstance instance, StoryValueParam _params, long currentTime)
        {
            return false;
        }
    }
}
