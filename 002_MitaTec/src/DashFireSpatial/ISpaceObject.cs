using ScriptRuntime;

namespace DashFireSpatial
{
    /// <summary>
    /// A character as the spatial system sees it: a disc on the X/Z plane.
    /// </summary>
    public interface ISpaceObject
    {
        int GetID();
        SpatialObjType GetObjType();
        Vector3 GetPosition();
        float GetRadius();
        object RealObject { get; }
    }
}
