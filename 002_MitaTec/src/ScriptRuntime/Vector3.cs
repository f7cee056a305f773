/*
 * A mutable three-float vector matching Vector2 member for member: componentwise arithmetic
 * returning new values, exact equality, an XOR hash and current-culture text.
 */
using System;
using System.Globalization;

namespace ScriptRuntime
{
    [Serializable]
    public struct Vector3 : IEquatable<Vector3>
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero
        {
            get { return new Vector3(0, 0, 0); }
        }
        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }
        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.X, -a.Y, -a.Z);
        }
        public static Vector3 operator *(Vector3 a, float s)
        {
            return new Vector3(a.X * s, a.Y * s, a.Z * s);
        }
        public static Vector3 operator *(float s, Vector3 a)
        {
            return new Vector3(a.X * s, a.Y * s, a.Z * s);
        }
        /// <summary>
        /// Divides each component by s as floats; s = 0 gives infinite or NaN components, not an
        /// exception.
        /// </summary>
        public static Vector3 operator /(Vector3 a, float s)
        {
            return new Vector3(a.X / s, a.Y / s, a.Z / s);
        }
        /// <summary>
        /// All three components must match exactly; a NaN anywhere makes the vector unequal to
        /// itself.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }
        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public bool Equals(Vector3 other)
        {
            return this == other;
        }
        public override bool Equals(object obj)
        {
            return obj is Vector3 && Equals((Vector3)obj);
        }
        /// <summary>
        /// XOR of the three component hashes, so any permutation such as (1, 2, 3) and (3, 2, 1)
        /// hashes alike.
        /// </summary>
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        }
        /// <summary>
        /// The doubled braces print literal braces; under a culture with a decimal comma, (1.5, 0,
        /// 0) prints as {X:1,5 Y:0 Z:0}.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{{X:{0} Y:{1} Z:{2}}}", X, Y, Z);
        }
    }
}
