using ScriptRuntime;

namespace DashFireSpatial
{
    /// <summary>
    /// The copy of a space object a PrKdTree is built over: its position and bounding square taken
    /// at build time, and the flag the build sets on objects that straddle a split line.
    /// </summary>
    public sealed class PrKdTreeObject
    {
        public PrKdTreeObject(ISpaceObject obj)
        {
            CopyFrom(obj);
        }

        public void CopyFrom(ISpaceObject obj)
        {
            Object = obj;
            left = false;
            if (null != obj)
            {
                Position = obj.GetPosition();
                Radius = obj.GetRadius();
            }
            else
            {
                Position = Vector3.Zero;
                Radius = 0;
            }
            MinX = Position.X - Radius;
            MinZ = Position.Z - Radius;
            MaxX = Position.X + Radius;
            MaxZ = Position.Z + Radius;
        }

        public ISpaceObject Object;
        public Vector3 Position;
        public float Radius;
        public float MinX;
        public float MinZ;
        public float MaxX;
        public float MaxZ;
        public bool left;
    }
}
