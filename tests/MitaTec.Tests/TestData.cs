using System;
using System.IO;

namespace MitaTec.Tests
{
    internal static class TestData
    {
        /// <summary>
        /// The Data/ folder the build copies beside the tests (or the nearest one above them).
        /// </summary>
        public static string Folder()
        {
            string dir = AppContext.BaseDirectory;
            while (null != dir)
            {
                string data = Path.Combine(dir, "Data");
                if (Directory.Exists(Path.Combine(data, "Config")))
                {
                    return data;
                }
                dir = Path.GetDirectoryName(dir);
            }
            throw new DirectoryNotFoundException("Data");
        }
    }
}
