using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// State of a robot player AI.
    /// </summary>
    public class AiData_UserRobot_General
    {
        public bool JustUnderControl;
        public AiPathData FoundPath = new AiPathData();
    }
}
