/*
 * Turns floats and 3D positions into the scaled integers of room messages and back; a round trip
 * keeps three decimals, and a packed coordinate survives it only between -1048.576 and 1048.575.
 */
namespace MitaTec
{
    /// <summary>
    /// 房间消息里的定点数：浮点数乘1000取整传输。三维位置打包在一个ulong里，X、Y、Z各占21位（有符号，
    /// 同样乘1000），X在最低位。
    /// </summary>
    public static class ProtoHelper
    {
        public const float c_FloatScale = 1000.0f;

        public static int EncodeFloat(float v)
        {
            // The cast truncates toward zero: 1.2345 becomes 1234 and -1.2345 becomes -1234.
            return (int)(v * c_FloatScale);
        }

        public static float DecodeFloat(int v)
        {
            return v / c_FloatScale;
        }

        public static void DecodePosition3D(ulong v, out float x, out float y, out float z)
        {
            x = DecodeFloat(DecodeComponent(v, 0));
            y = DecodeFloat(DecodeComponent(v, c_ComponentBits));
            z = DecodeFloat(DecodeComponent(v, c_ComponentBits * 2));
        }

        public static ulong EncodePosition3D(float x, float y, float z)
        {
            return ((ulong)EncodeFloat(x) & c_ComponentMask)
                | (((ulong)EncodeFloat(y) & c_ComponentMask) << c_ComponentBits)
                | (((ulong)EncodeFloat(z) & c_ComponentMask) << (c_ComponentBits * 2));
        }

        private static int DecodeComponent(ulong v, int shift)
        {
            int c = (int)((v >> shift) & c_ComponentMask);
            // 21位的补码，最高位是符号
            if ((c & (1 << (c_ComponentBits - 1))) != 0) {
                // Example: -1.5 encodes as -1500, masked to 2095652; bit 20 is set, so subtracting
                // 2097152 gives back -1500.
                c -= 1 << c_ComponentBits;
            }
            return c;
        }

        private const int c_ComponentBits = 21;
        private const ulong c_ComponentMask = (1UL << c_ComponentBits) - 1;
    }
}
