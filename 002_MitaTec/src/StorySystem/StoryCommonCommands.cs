/*
 * Registers the general commands in the GENERAL group of the registry, each script name paired
 * with a factory that builds a fresh command of its type. The StoryCommandManager constructor
 * calls Register, and that constructor runs from the static field initializer before the static
 * constructor body, so these names are registered before the GM commands are.
 */
namespace StorySystem
{
    /// <summary>
    /// The general commands every story may use, and the screens' commands that GfxStoryCommandHandler
    /// runs on the engine side.
    /// </summary>
    public static class StoryCommonCommands
    {
        internal static void Register(StoryCommandManager manager)
        {
            // The string is the key CreateCommand looks up, so a statement such as wait(100)
            // builds a WaitCommand.
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "wait", new StoryCommandFactoryHelper<CommonCommands.WaitCommand>());
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "log", new StoryCommandFactoryHelper<CommonCommands.LogCommand>());
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "localmessage", new StoryCommandFactoryHelper<CommonCommands.LocalMessageCommand>());
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "terminate", new StoryCommandFactoryHelper<CommonCommands.TerminateCommand>());
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "assign", new StoryCommandFactoryHelper<CommonCommands.AssignCommand>());
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "if", new StoryCommandFactoryHelper<CommonCommands.IfElseCommand>());
            manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, "while", new StoryCommandFactoryHelper<CommonCommands.WhileCommand>());
            // Every screen command name shares the one GfxCommand class, and the factory keeps the
            // name; a name already taken above keeps its first factory and only logs a warning.
            foreach (string name in GfxStoryCommandHandler.CommandNames)
            {
                manager.RegisterCommandFactory(MitaTec.StoryCommandGroupDefine.GENERAL, name, new CommonCommands.GfxCommand.Factory(name));
            }
        }
    }
}
