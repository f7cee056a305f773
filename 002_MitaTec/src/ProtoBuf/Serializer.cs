/*
 * Exposes a field-number type resolver delegate, the list item tag constant and a buffer pool
 * flush.
 */
using System;

namespace ProtoBuf
{
    public static class Serializer
    {
        public delegate Type TypeResolver(int fieldNumber);
        public const int ListItemTag = 1;
        
        public static void FlushPool()
        {
            BufferPool.Flush();
        }

    }
}
