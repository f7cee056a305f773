/*
 * Holds one ring vertex, its outgoing edge direction, convexity and neighbours.
 */
using ScriptRuntime;

namespace MitaTec
{
    public sealed class Obstacle
    {
        public Vector3 m_Point;
        public Vector3 m_UnitDir;
        public bool m_IsConvex;
        public Obstacle m_PrevObstacle;
        public Obstacle m_NextObstacle;
    }
}
