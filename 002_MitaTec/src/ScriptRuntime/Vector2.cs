/*
 * A mutable two-float vector with componentwise arithmetic, exact equality, an XOR hash and
 * culture-dependent text; each operator returns a new value and leaves its operands unchanged.
 */
using System;
using System.Globalization;

namespace ScriptRuntime
{
    [Serializable]
    public struct Vector2 : IEquatable<Vector2>
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Zero and zero are two spellings of the same (0, 0) value, built anew on each get.
        /// </summary>
        public static Vector2 Zero
        {
            get { return new Vector2(0, 0); }
        }
        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X + b.X, a.Y + b.Y);
        }
        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X - b.X, a.Y - b.Y);
        }
        public static Vector2 operator -(Vector2 a)
        {
            return new Vector2(-a.X, -a.Y);
        }
        public static Vector2 operator *(Vector2 a, float s)
        {
            return new Vector2(a.X * s, a.Y * s);
        }
        public static Vector2 operator *(float s, Vector2 a)
        {
            return new Vector2(a.X * s, a.Y * s);
        }
        /// <summary>
        /// Plain float division, so a divisor of 0 yields infinite or NaN components rather than an
        /// exception.
        /// </summary>
        public static Vector2 operator /(Vector2 a, float s)
        {
            return new Vector2(a.X / s, a.Y / s);
        }
        /// <summary>
        /// Exact comparison of both components with no tolerance; a NaN component makes a vector
        /// unequal even to itself, and Equals follows this.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return a.X == b.X && a.Y == b.Y;
        }
        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public bool Equals(Vector2 other)
        {
            return this == other;
        }
        public override bool Equals(object obj)
        {
            return obj is Vector2 && Equals((Vector2)obj);
        }
        /// <summary>
        /// Equal vectors share a hash, but so do swapped ones: (1, 2) and (2, 1) give the same XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode();
        }
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{{X:{0} Y:{1}}}", X, Y);
        }
    }
}
