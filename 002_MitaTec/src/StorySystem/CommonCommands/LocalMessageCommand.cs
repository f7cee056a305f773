namespace StorySystem.CommonCommands
{
    /// <summary>
    /// localmessage(name, v1, ...): sends the story itself the message name with v1, ... as its
    /// arguments.
    /// </summary>
    public sealed class LocalMessageCommand : ArgListCommand
    {
        protected override ArgListCommand NewCommand()
        {
            return new LocalMessageCommand();
        }

        protected override void Run(StoryInstance instance, object[] values)
        {
            if (values.Length <= 0)
            {
                return;
            }
            object[] args = new object[values.Length - 1];
            System.Array.Copy(values, 1, args, 0, args.Length);
            instance.SendMessage(StoryValueHelper.CastTo<string>(values[0]), args);
        }
    }
}
