/*
 * Passes downloaded bytes to ResUncompress.Store and discards its success result.
 */
namespace MitaTec
{
    partial class ResDownLoader
    {
        static void CommonUncompress(byte[] bytes, ResVersionData data)
        {
            ResUncompress.Store(bytes, data);
        }
    }
}
