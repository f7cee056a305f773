/*
 * Keeps a color as one packed uint; the constructor stores the given value unchanged.
 */
using System;

namespace ScriptRuntime
{
    /// <summary>
    /// 打包成一个uint的颜色：最低字节是R，最高字节是A。
    /// </summary>
    [Serializable]
    public struct Color32
    {
        public uint PackedValue;

        public Color32(uint packedValue)
        {
            PackedValue = packedValue;
        }
    }
}
