using System.Collections.Generic;
using ScriptRuntime;

namespace DashFireSpatial
{
    /// <summary>
    /// What the characters and the AI see of the scene's space (UserInfo/NpcInfo.SpatialSystem).
    /// </summary>
    public interface ISpatialSystem
    {
        CellManager GetCellManager();
        void AddObj(ISpaceObject obj);
        void RemoveObj(ISpaceObject obj);
        List<ISpaceObject> GetObjectInCircle(Vector3 center, float radius);
        bool CanPass(ISpaceObject obj, Vector3 to);
        List<Vector3> FindPath(Vector3 from, Vector3 to);
        bool GetNearstWalkablePosition(Vector3 pos, ref Vector3 walkablePos);
        bool AdjustToNearstWalkablePosition(Vector3 pos, ref Vector3 walkablePos, MitaTec.PositionType type);
    }
}
