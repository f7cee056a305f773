/*
 * Each Build call returns a new C from its parameterless constructor.
 */
namespace StorySystem
{
    public sealed class StoryValueFactoryHelper<C> : IStoryValueFactory<object> where C : IStoryValue<object>, new()
    {
        public IStoryValue<object> Build()
        {
            return new C();
        }
    }
}
