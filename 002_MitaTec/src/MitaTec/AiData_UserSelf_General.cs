using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of the player's own AI: the path found and the time since the last path search (ms).
    /// </summary>
    public class AiData_UserSelf_General
    {
        public AiPathData FoundPath = new AiPathData();
        public long Time;
    }
}
