/*
 * Plane vector helpers on X and Z, with Y ignored: squared length, the 2D determinant, a
 * side-of-line test built on it, normalization, and squared point-to-segment distance. The
 * distance uses a projection clamped to the segment's ends.
 */
using System;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// 障碍树用的平面向量运算，在X-Z平面上（Y是高度，不参与）。
    /// </summary>
    public static class VectorMath
    {
        public static float sqr(float v)
        {
            return v * v;
        }

        /// <summary>
        /// 向量长度的平方
        /// </summary>
        public static float absSq(Vector3 v)
        {
            return v.X * v.X + v.Z * v.Z;
        }

        /// <summary>
        /// 二阶行列式（叉积的Y分量取反方向）：v1.X*v2.Z - v1.Z*v2.X
        /// </summary>
        public static float det(Vector3 v1, Vector3 v2)
        {
            return v1.X * v2.Z - v1.Z * v2.X;
        }

        /// <summary>
        /// c在有向直线a→b的哪一侧：正为左，负为右，0在线上
        /// </summary>
        public static float leftOf(Vector3 a, Vector3 b, Vector3 c)
        {
            return det(a - c, b - a);
        }

        public static Vector3 normalize(Vector3 v)
        {
            // Divides all three components, Y included, by the X-Z length, so (3, 2, 4) becomes
            // (0.6, 0.4, 0.8).
            return v / (float)Math.Sqrt(absSq(v));
        }

        /// <summary>
        /// 点c到线段a-b的距离的平方
        /// </summary>
        public static float distSqPointLineSegment(Vector3 a, Vector3 b, Vector3 c)
        {
            Vector3 ab = b - a;
            // r is c's projection onto a-b as a fraction of the segment's length. Below 0 the
            // nearest point is a, above 1 it is b, and otherwise it is a + r*ab. For example, with
            // X-Z points a=(0,0), b=(2,0) and c=(1,3), r is 0.5 and the result is 9.
            float r = ((c.X - a.X) * ab.X + (c.Z - a.Z) * ab.Z) / absSq(ab);
            if (r < 0.0f) {
                return absSq(c - a);
            } else if (r > 1.0f) {
                return absSq(c - b);
            } else {
                return absSq(c - (a + r * ab));
            }
        }
    }
}
