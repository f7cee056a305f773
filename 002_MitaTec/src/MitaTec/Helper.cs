/*
 * Small shared helpers: a lock-guarded random source that several threads may call, a check for 24
 * elapsed hours in local time, a degree-to-radian conversion and a hex dump of a byte array.
 */
using System;
using System.Text;

namespace MitaTec
{
    public static class Helper
    {
        /// <summary>
        /// 共享的随机数；多个线程都会用，所以加锁。
        /// </summary>
        public static class Random
        {
            /// <summary>
            /// Every call takes s_Lock before touching s_Random, because System.Random is not
            /// thread-safe and concurrent calls can corrupt its state.
            /// </summary>
            public static int Next()
            {
                lock (s_Lock) {
                    return s_Random.Next();
                }
            }
            public static int Next(int max)
            {
                lock (s_Lock) {
                    return s_Random.Next(max);
                }
            }
            /// <summary>
            /// As with System.Random, min is inclusive and max is exclusive, so Next(1, 4) returns
            /// 1, 2 or 3.
            /// </summary>
            public static int Next(int min, int max)
            {
                lock (s_Lock) {
                    return s_Random.Next(min, max);
                }
            }
            /// <summary>
            /// [0, 1)之间的浮点数
            /// </summary>
            public static float NextFloat()
            {
                lock (s_Lock) {
                    return (float)s_Random.NextDouble();
                }
            }

            private static object s_Lock = new object();
            /// <summary>
            /// Fully qualified because the enclosing class is itself named Random.
            /// </summary>
            private static System.Random s_Random = new System.Random();
        }

        /// <summary>
        /// 从lastTime到现在是否已满24小时
        /// </summary>
        public static bool IsInterval24Hours(DateTime lastTime)
        {
            // Uses local time, so a lastTime in the future gives a negative span and therefore
            // false.
            return (DateTime.Now - lastTime).TotalHours >= 24;
        }

        public static float DegreeToRadian(float degree)
        {
            return (float)(degree * Math.PI / 180);
        }

        public static string BinToHex(byte[] bytes)
        {
            if (null == bytes) {
                return string.Empty;
            }
            // Each byte becomes two upper-case hex digits and a space, so {0xAB, 0x01} gives "AB
            // 01 " with a trailing space.
            StringBuilder sb = new StringBuilder(bytes.Length * 3);
            for (int i = 0; i < bytes.Length; ++i) {
                sb.AppendFormat("{0:X2} ", bytes[i]);
            }
            return sb.ToString();
        }
    }
}
