namespace MitaTec
{
    /// <summary>
    /// An npc's patrol: the patrol route, the path found toward it, and whether it loops.
    /// </summary>
    public class AiData_ForPatrol
    {
        public AiPathData PatrolPath = new AiPathData();
        public AiPathData FoundPath = new AiPathData();
        public bool IsLoopPatrol;
    }
}
