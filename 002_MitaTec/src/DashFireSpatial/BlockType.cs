namespace DashFireSpatial
{
    /// <summary>
    /// The kind of ground a cell status byte stands for. The low four bits of a status are its
    /// block type; the meaning of the high bits is not shown by any caller and is kept as read.
    /// </summary>
    public sealed class BlockType
    {
        public sealed class BlockTypeEnum
        {
            // Walkable ground: the only type TreeCacheFinder routes through.
            public const byte Space = 0;
            // A wall: blocks walking and sight.
            public const byte Block = 1;
            // Blocks walking only (water, a pit); which number the map tools gave it is not known.
            public const byte LowBlock = 2;
        }

        public static byte GetBlockType(byte status)
        {
            return (byte)(status & 0x0f);
        }
    }
}
