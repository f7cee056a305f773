using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// A path an AI walks: its points in order and which one is next.
    /// </summary>
    public class AiPathData
    {
        public bool HavePathPoint
        {
            get { return m_PathPoints.Count > 0 && m_CurPathIndex < m_PathPoints.Count; }
        }

        public Vector3 CurPathPoint
        {
            get
            {
                if (HavePathPoint)
                {
                    return m_PathPoints[m_CurPathIndex];
                }
                return m_TargetPos;
            }
        }

        public Vector3 TargetPos
        {
            get { return m_TargetPos; }
        }

        /// <summary>
        /// When the path was found (ms); the AI looks for a new one after a while.
        /// </summary>
        public long UpdateTime
        {
            get { return m_UpdateTime; }
            set { m_UpdateTime = value; }
        }

        public void SetPathPoints(Vector3 targetPos, List<Vector3> points, int startIndex)
        {
            m_TargetPos = targetPos;
            m_PathPoints.Clear();
            if (points != null)
            {
                m_PathPoints.AddRange(points);
            }
            m_CurPathIndex = startIndex;
        }

        public void UseNextPathPoint()
        {
            ++m_CurPathIndex;
        }

        /// <summary>
        /// Starts the path again from its first point.
        /// </summary>
        public void Restart()
        {
            m_CurPathIndex = 0;
        }

        /// <summary>
        /// True when the position is within reach (0.5) of the current path point on the ground
        /// plane.
        /// </summary>
        public bool IsReached(Vector3 pos)
        {
            Vector3 point = CurPathPoint;
            float dx = point.X - pos.X;
            float dz = point.Z - pos.Z;
            return dx * dx + dz * dz <= c_ReachDistanceSquare;
        }

        public void Clear()
        {
            m_PathPoints.Clear();
            m_CurPathIndex = 0;
            m_UpdateTime = 0;
        }

        private const float c_ReachDistanceSquare = 0.25f;
        private List<Vector3> m_PathPoints = new List<Vector3>();
        private int m_CurPathIndex;
        private Vector3 m_TargetPos;
        private long m_UpdateTime;
    }
}
