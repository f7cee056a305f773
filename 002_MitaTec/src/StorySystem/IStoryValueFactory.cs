/*
 * Builds a story value of type T for the value manager.
 */
namespace StorySystem
{
    public interface IStoryValueFactory<T>
    {
        IStoryValue<T> Build();
    }
}
