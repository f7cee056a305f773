namespace MitaTec
{
    /// <summary>
    /// Runs one GM command typed in the console, name(p1,p2) or name p1 p2, through the story
    /// commands (the GM group that StoryCommandRunner2 registers, and the general ones). Parameters
    /// that read as numbers are numbers. The command runs once, at once.
    /// </summary>
    public sealed class GmCommandManager
    {
        public void ExcuteGmCommand(string name, params string[] args)
        {
            ScriptableData.CallData call = new ScriptableData.CallData();
            call.Name = new ScriptableData.ValueData(name.Trim());
            call.SetParamClass(ScriptableData.CallData.PARAM_CLASS_PARENTHESIS);
            if (null != args)
            {
                for (int i = 0; i < args.Length; ++i)
                {
                    string arg = args[i].Trim();
                    double d;
                    bool isNum = double.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
                    call.AddParam(new ScriptableData.ValueData(arg, isNum ? ScriptableData.AbstractSyntaxComponent.NUM_TOKEN : ScriptableData.AbstractSyntaxComponent.STRING_TOKEN));
                }
            }
            StorySystem.IStoryCommand cmd = StorySystem.StoryCommandManager.Instance.CreateCommand(call);
            if (null == cmd)
            {
                return;
            }
            StorySystem.StoryInstance instance = new StorySystem.StoryInstance();
            instance.GlobalVariables = StorySystem.StoryManager.Instance.GetGlobalVariables();
            instance.Context = StorySystem.StoryManager.Instance.Context;
            cmd.Reset();
            cmd.Prepare(instance, null, new object[0]);
            cmd.Execute(instance, 0);
        }

        public static GmCommandManager Instance
        {
            get { return s_Instance; }
        }
        private static GmCommandManager s_Instance = new GmCommandManager();
    }
}
