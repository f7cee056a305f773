/*
 * Reads a whole data file into a byte array and wraps it in a MemoryStream, so the file is already
 * closed before the caller reads the stream.
 */
using System.IO;

namespace MitaTec
{
    /// <summary>
    /// 把数据文件整个读进内存流。相对路径按 HomePath 解析；文件不存在时抛 FileNotFoundException。
    /// </summary>
    public static class FileReaderProxy
    {
        public static Stream ReadFileAsMemoryStream(string filePath)
        {
            byte[] bytes = File.ReadAllBytes(HomePath.GetAbsolutePath(filePath));
            return new MemoryStream(bytes);
        }
    }
}
