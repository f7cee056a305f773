/*
 * Evaluates its parameters and uses the first as a format string and the rest as format arguments
 * for an info log line.
 */
namespace StorySystem.CommonCommands
{
    /// <summary>
    /// log(format, v1, ...): writes string.Format(format, v1, ...) to the log.
    /// </summary>
    public sealed class LogCommand : ArgListCommand
    {
        protected override ArgListCommand NewCommand()
        {
            return new LogCommand();
        }

        protected override void Run(StoryInstance instance, object[] values)
        {
            if (values.Length <= 0)
            {
                return;
            }
            object[] args = new object[values.Length - 1];
            System.Array.Copy(values, 1, args, 0, args.Length);
            // A first value that casts to null is logged with an empty format. When there are no
            // values, nothing is logged.
            MitaTec.LogSystem.Info(StoryValueHelper.CastTo<string>(values[0]) ?? string.Empty, args);
        }
    }
}
