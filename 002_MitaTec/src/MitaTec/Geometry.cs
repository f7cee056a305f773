/*
 * Compares floats within a fixed tolerance, measures distances on the ground plane, and turns
 * vectors and point pairs into headings in [0, 2π).
 */
using System;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// 地面上的几何运算：位置在X-Z平面上比较（Y是高度），朝向是绕Y轴的弧度，0指向+Z，X = sin，Z = cos。
    /// </summary>
    public static class Geometry
    {
        public const float c_FloatPrecision = 0.0001f;

        public static bool IsSameFloat(float v1, float v2)
        {
            // The test is strict less-than, so values exactly 0.0001 apart count as different.
            return Math.Abs(v1 - v2) < c_FloatPrecision;
        }

        public static bool IsSameDouble(double v1, double v2)
        {
            return Math.Abs(v1 - v2) < c_FloatPrecision;
        }

        public static bool IsSamePoint(Vector3 p1, Vector3 p2)
        {
            // Unlike the distance helpers, this comparison also includes the height Y.
            return IsSameFloat(p1.X, p2.X) && IsSameFloat(p1.Y, p2.Y) && IsSameFloat(p1.Z, p2.Z);
        }

        public static float DistanceSquare(Vector3 p1, Vector3 p2)
        {
            float dx = p1.X - p2.X;
            float dz = p1.Z - p2.Z;
            return dx * dx + dz * dz;
        }

        public static float DistanceSquare(float x1, float z1, float x2, float z2)
        {
            float dx = x1 - x2;
            float dz = z1 - z2;
            return dx * dx + dz * dz;
        }

        public static float Distance(Vector3 p1, Vector3 p2)
        {
            // Ground distance only, so two points that differ only in Y give 0.
            return (float)Math.Sqrt(DistanceSquare(p1, p2));
        }

        /// <summary>
        /// 从p1看向p2的朝向（0到2π），参数是地面上的二维坐标（Y分量是世界的Z）
        /// </summary>
        public static float GetYAngle(Vector2 p1, Vector2 p2)
        {
            // Atan2 takes the x offset first, so heading 0 is +Z; for p1 (0,0) and p2 (-1,0) it
            // yields -π/2, which NormalizeAngle lifts to 3π/2.
            return NormalizeAngle(Math.Atan2(p2.X - p1.X, p2.Y - p1.Y));
        }

        /// <summary>
        /// 向量在地面上的朝向（0到2π）
        /// </summary>
        public static float GetDirFromVector(Vector3 v)
        {
            return NormalizeAngle(Math.Atan2(v.X, v.Z));
        }

        /// <summary>
        /// 两个轴对齐矩形（左下与右上两角）是否相交，边相接也算
        /// </summary>
        public static bool RectangleOverlapRectangle(float minX1, float minZ1, float maxX1, float maxZ1, float minX2, float minZ2, float maxX2, float maxZ2)
        {
            // Edges that touch give equal values, fail every strict less-than test, and so count
            // as overlap.
            return !(maxX1 < minX2 || maxX2 < minX1 || maxZ1 < minZ2 || maxZ2 < minZ1);
        }

        private static float NormalizeAngle(double angle)
        {
            // Atan2 returns values in (-π, π], so a single addition of 2π is enough.
            if (angle < 0) {
                angle += 2 * Math.PI;
            }
            return (float)angle;
        }
    }
}
