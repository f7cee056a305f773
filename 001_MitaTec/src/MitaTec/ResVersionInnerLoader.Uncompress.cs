/*
 * Passes extracted package bytes and their version entry to ResUncompress.Store.
 */
namespace MitaTec
{
    partial class ResVersionInnerLoader
    {
        static void CommonUncompress(byte[] bytes, ResVersionData data)
        {
            ResUncompress.Store(bytes, data);
        }
    }
}
