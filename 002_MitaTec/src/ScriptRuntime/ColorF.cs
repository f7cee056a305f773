/*
 * Holds a colour as four float channels and gives it value equality, channel-by-channel
 * arithmetic, and conversion to a packed 32-bit value or a four-component vector. Every arithmetic
 * operator treats alpha like the other channels and none of them clamps, so results can leave any
 * range. ToColor32 is the only caller of the private packing helper, which puts each channel into
 * one byte.
 */
using System;
using System.Globalization;

namespace ScriptRuntime
{
    [Serializable]
    public struct ColorF : IEquatable<ColorF>
    {
        public float Red;
        public float Green;
        public float Blue;
        public float Alpha;

        public ColorF(float r, float g, float b, float a)
        {
            Red = r;
            Green = g;
            Blue = b;
            Alpha = a;
        }

        /// <summary>
        /// Alpha is set to 1, so a colour made from three channels has full alpha.
        /// </summary>
        public ColorF(float r, float g, float b)
        {
            Red = r;
            Green = g;
            Blue = b;
            Alpha = 1f;
        }

        public override string ToString()
        {
            // Doubled braces print literal braces. The current culture decides the decimal
            // separator, so the text can differ between machines.
            return string.Format(CultureInfo.CurrentCulture, "{{R:{0} G:{1} B:{2} A:{3}}}", new object[]
            {
                this.Red,
                this.Green,
                this.Blue,
                this.Alpha
            });
        }

        public override int GetHashCode()
        {
            // The hash is the sum of the channel hashes, so colours whose channels are the same
            // values in a different order get the same hash.
            return Red.GetHashCode() + Green.GetHashCode() + Blue.GetHashCode() + Alpha.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is ColorF && Equals((ColorF)obj);
        }

        public bool Equals(ColorF other)
        {
            // Float equality is exact, and a NaN channel makes a colour unequal even to itself.
            return Red == other.Red && Green == other.Green && Blue == other.Blue && Alpha == other.Alpha;
        }

        public static bool operator ==(ColorF value1, ColorF value2)
        {
            return value1.Red == value2.Red && value1.Green == value2.Green && value1.Blue == value2.Blue && value1.Alpha == value2.Alpha;
        }

        public static bool operator !=(ColorF value1, ColorF value2)
        {
            return value1.Red != value2.Red || value1.Green != value2.Green || value1.Blue != value2.Blue || value1.Alpha != value2.Alpha;
        }

        public static ColorF operator +(ColorF value1, ColorF value2)
        {
            ColorF result;
            result.Red = value1.Red + value2.Red;
            result.Green = value1.Green + value2.Green;
            result.Blue = value1.Blue + value2.Blue;
            result.Alpha = value1.Alpha + value2.Alpha;
            return result;
        }

        public static ColorF operator -(ColorF value1, ColorF value2)
        {
            ColorF result;
            result.Red = value1.Red - value2.Red;
            result.Green = value1.Green - value2.Green;
            result.Blue = value1.Blue - value2.Blue;
            result.Alpha = value1.Alpha - value2.Alpha;
            return result;
        }

        /// <summary>
        /// Multiplies each channel by the matching channel of the other colour, so (1, 0.5, 0, 1)
        /// times (0.5, 0.5, 1, 1) gives (0.5, 0.25, 0, 1).
        /// </summary>
        public static ColorF operator *(ColorF value1, ColorF value2)
        {
            ColorF result;
            result.Red = value1.Red * value2.Red;
            result.Green = value1.Green * value2.Green;
            result.Blue = value1.Blue * value2.Blue;
            result.Alpha = value1.Alpha * value2.Alpha;
            return result;
        }

        public static ColorF operator *(ColorF value1, float scaleFactor)
        {
            ColorF result;
            result.Red = value1.Red * scaleFactor;
            result.Green = value1.Green * scaleFactor;
            result.Blue = value1.Blue * scaleFactor;
            result.Alpha = value1.Alpha * scaleFactor;
            return result;
        }

        public static ColorF operator *(float scaleFactor, ColorF value)
        {
            ColorF result;
            result.Red = value.Red * scaleFactor;
            result.Green = value.Green * scaleFactor;
            result.Blue = value.Blue * scaleFactor;
            result.Alpha = value.Alpha * scaleFactor;
            return result;
        }

        public static ColorF operator /(ColorF value1, ColorF value2)
        {
            ColorF result;
            result.Red = value1.Red / value2.Red;
            result.Green = value1.Green / value2.Green;
            result.Blue = value1.Blue / value2.Blue;
            result.Alpha = value1.Alpha / value2.Alpha;
            return result;
        }

        public static ColorF operator /(ColorF value1, float divider)
        {
            // The reciprocal is computed once and then multiplied into each channel, so a divider
            // of 4 gives 0.25. A divider of zero gives an infinite reciprocal, and zero channels
            // then become NaN.
            float num = 1f / divider;
            ColorF result;
            result.Red = value1.Red * num;
            result.Green = value1.Green * num;
            result.Blue = value1.Blue * num;
            result.Alpha = value1.Alpha * num;
            return result;
        }

        public Color32 ToColor32()
        {
            // Red goes into the lowest byte and alpha into the highest byte.
            return new Color32(ToPackedValue(Red, Green, Blue, Alpha));
        }

        public Vector4 ToVector4()
        {
            return new Vector4(Red, Green, Blue, Alpha);
        }

        private static uint ToPackedValue(float a, float b, float c, float d)
        {
            // Each channel is scaled by 255 and truncated, so 1 gives 255 and 0.5 gives 127.
            // Nothing clamps the result: a channel above 1 gives more than 255, and its bits run
            // into the next byte after the shift.
            uint num2 = (uint)(255f * a);
            uint num3 = (uint)(255f * b) << 8;
            uint num4 = (uint)(255f * c) << 16;
            uint num5 = (uint)(255f * d) << 24;
            return num2 | num3 | num4 | num5;
        }
    }
}
