using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// A patrol command: the route and the path found toward it.
    /// </summary>
    public class AiData_ForPatrolCommand
    {
        public AiPathData PatrolPath = new AiPathData();
        public AiPathData FoundPath = new AiPathData();
        public bool IsLoopPatrol;
    }
}
