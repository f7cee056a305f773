using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// A pursuit command: the path found toward the target.
    /// </summary>
    public class AiData_ForPursuitCommand
    {
        public AiPathData FoundPath = new AiPathData();
    }
}
