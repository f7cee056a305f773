/*
 * Stores one navigation-mesh triangle as three vertices and three neighbor links, plus a centroid
 * and an X/Z bounding box. CalcGeometryInfo derives the centroid and box from Points, so it must
 * run after Points is filled and again whenever Points changes. Indexed is a flag the shown code
 * neither reads nor sets.
 */
using System;
using System.Runtime.InteropServices;
using ScriptRuntime;
using MitaTec;

namespace DashFireSpatial
{
    [ComVisible(true)]
    public class TriangleNode : IGeometry
    {
        public Int32 Id;
        public Vector3[] Points;
        public TriangleNode[] Neighbors;//与之连接的三个Neighbor,如果为null,表示对应的边界边。

        private Vector3 m_position;
        /// <summary>
        /// Only CalcGeometryInfo sets this in the shown code; its Y is always 0, so it is a
        /// centroid on the X/Z plane.
        /// </summary>
        public Vector3 Position { get { return m_position; } internal set { m_position = value; } }



        private float m_MinX;
        public float MinX
        {
            get { return m_MinX; }
            private set { m_MinX = value; }
        }

        private float m_MaxX;
        public float MaxX
        {
            get { return m_MaxX; }
            private set { m_MaxX = value; }
        }

        private float m_MinZ;
        public float MinZ
        {
            get { return m_MinZ; }
            private set { m_MinZ = value; }
        }

        private float m_MaxZ;
        public float MaxZ
        {
            get { return m_MaxZ; }
            private set { m_MaxZ = value; }
        }
        /// <summary>
        /// Needs all three Points set, as the constructor leaves them zeroed. Vertices (0,0,0),
        /// (3,0,6) and (6,0,0) give Position (3,0,2), X range 0–6 and Z range 0–6.
        /// </summary>
        public void CalcGeometryInfo()
        {
            Position = new Vector3((Points[0].X + Points[1].X + Points[2].X) / 3.0f, 0.0f, (Points[0].Z + Points[1].Z + Points[2].Z) / 3.0f);
            float minx = Points[0].X;
            float maxx = Points[0].X;
            float minz = Points[0].Z;
            float maxz = Points[0].Z;
            // The else-if is sound: min never exceeds max, so a value below min cannot also be
            // above max.
            for (int i = 1; i < 3; i++)
            {
                if (minx > Points[i].X)
                {
                    minx = Points[i].X;
                }
                else if (maxx < Points[i].X)
                {
                    maxx = Points[i].X;
                }
                if (minz > Points[i].Z)
                {
                    minz = Points[i].Z;
                }
                else if (maxz < Points[i].Z)
                {
                    maxz = Points[i].Z;
                }
            }

            MinX = minx;
            MaxX = maxx;
            MinZ = minz;
            MaxZ = maxz;
        }




        private bool m_indexed;
        public bool Indexed
        {
            get { return m_indexed; }
            set { m_indexed = value; }
        }

        /// <summary>
        /// Both arrays always have length 3. The Points entries start as default Vector3 and the
        /// Neighbors start as null, so every edge begins as a boundary edge.
        /// </summary>
        public TriangleNode()
        {
            Points = new Vector3[3];
            Neighbors = new TriangleNode[3];
        }
    }
}
