using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// A move command: the way points, the one being walked to, when it should be done.
    /// </summary>
    public class AiData_ForMoveCommand
    {
        public List<Vector3> WayPoints = new List<Vector3>();
        public int Index;
        public float EstimateFinishTime;
        public bool IsFinish;

        public AiData_ForMoveCommand()
        {
        }
        public AiData_ForMoveCommand(List<Vector3> wayPoints)
        {
            WayPoints = wayPoints;
        }
    }
}
