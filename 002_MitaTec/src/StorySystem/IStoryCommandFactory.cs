/*
 * Turns a parsed script piece into a ready story command.
 */
namespace StorySystem
{
    public interface IStoryCommandFactory
    {
        IStoryCommand Create(ScriptableData.ISyntaxComponent commandConfig);
    }
}
