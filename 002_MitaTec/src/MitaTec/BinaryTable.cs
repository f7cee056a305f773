/*
 * Stores a table as raw record bytes plus three value pools, and reads or writes it as one stream.
 * Rows fill it through AddInt, AddInts, AddLong and AddString, which return pool positions used as
 * handles, and then append their bytes to Records. Save writes the records and pools in that
 * order, and Load clears everything and reads them back in the same order. IsValid only checks the
 * eight-byte header, so providers can use it to choose between this format and a text table before
 * loading.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// 二进制表。每条记录是行类结构体的原始字节（Records），结构体里的 int 是 DBCUtil.SetValue
    /// 返回的句柄，指向本表的数值池、长整数池或字符串池；句柄 -1 表示取缺省值。float 以位模式存进数值池。
    /// 
    /// 文件格式（小端）：
    ///   "MTBT" 4字节标识，int 版本号(1)
    ///   int 记录数，每条记录：int 字节数 + 字节
    ///   int 数值个数 + int[]
    ///   int 长整数个数 + long[]
    ///   int 字符串个数 + 字符串（BinaryWriter 格式：7位编码长度 + UTF-8）
    /// 记录按结构体的内存布局保存，只能由同一程序里同一结构体定义读回。
    /// </summary>
    public sealed class BinaryTable
    {
        public const int c_Version = 1;
        /// <summary>
        /// The four bytes written first. Together with c_Version they form the eight-byte header
        /// that IsHeaderValid checks.
        /// </summary>
        private static readonly byte[] s_Magic = new byte[] { (byte)'M', (byte)'T', (byte)'B', (byte)'T' };

        /// <summary>
        /// 文件存在且以本格式的标识和版本开头
        /// </summary>
        public static bool IsValid(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // A file shorter than the four-byte magic plus the four-byte version cannot
                    // hold a header, so it is rejected before any read.
                    if (fs.Length < 8)
                    {
                        return false;
                    }
                    BinaryReader reader = new BinaryReader(fs);
                    return IsHeaderValid(reader);
                }
            }
            catch (IOException)
            {
                // A read failure that raises IOException counts as "not a binary table" instead of
                // propagating to the caller.
                return false;
            }
        }

        public void Load(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Load(fs);
            }
        }

        public void Load(Stream stream)
        {
            // Clearing comes first, so a load that throws partway leaves a partly filled table,
            // not the previous contents.
            Clear();
            BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
            if (!IsHeaderValid(reader))
            {
                throw new InvalidDataException("BinaryTable: not a binary table");
            }
            int recordNum = reader.ReadInt32();
            for (int i = 0; i < recordNum; ++i)
            {
                int len = reader.ReadInt32();
                byte[] bytes = reader.ReadBytes(len);
                // ReadBytes returns fewer bytes at the end of the stream instead of throwing, so a
                // short record is caught here. The ReadInt32 calls throw EndOfStreamException
                // themselves.
                if (bytes.Length != len)
                {
                    throw new EndOfStreamException("BinaryTable: record " + i + " is cut short");
                }
                m_Records.Add(bytes);
            }
            int intNum = reader.ReadInt32();
            for (int i = 0; i < intNum; ++i)
            {
                m_Ints.Add(reader.ReadInt32());
            }
            int longNum = reader.ReadInt32();
            for (int i = 0; i < longNum; ++i)
            {
                m_Longs.Add(reader.ReadInt64());
            }
            int strNum = reader.ReadInt32();
            for (int i = 0; i < strNum; ++i)
            {
                // Duplicates keep their positions in m_Strings so saved handles stay valid. The
                // index maps each text to its first position, which matches what AddString would
                // have returned.
                string str = reader.ReadString();
                if (!m_StringIndex.ContainsKey(str))
                {
                    m_StringIndex.Add(str, m_Strings.Count);
                }
                m_Strings.Add(str);
            }
        }

        public void Save(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                Save(fs);
            }
        }

        public void Save(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
            writer.Write(s_Magic);
            writer.Write(c_Version);
            writer.Write(m_Records.Count);
            foreach (byte[] bytes in m_Records)
            {
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
            writer.Write(m_Ints.Count);
            foreach (int v in m_Ints)
            {
                writer.Write(v);
            }
            writer.Write(m_Longs.Count);
            foreach (long v in m_Longs)
            {
                writer.Write(v);
            }
            writer.Write(m_Strings.Count);
            foreach (string v in m_Strings)
            {
                writer.Write(v);
            }
            // Flush pushes buffered bytes to the stream. The writer is not disposed, so the
            // caller's stream stays open.
            writer.Flush();
        }

        public void Clear()
        {
            m_Records.Clear();
            m_Ints.Clear();
            m_Longs.Clear();
            m_Strings.Clear();
            // The string index is cleared together with the pool, so AddString never returns a
            // handle into an emptied list.
            m_StringIndex.Clear();
        }

        /// <summary>
        /// 存入一个整数，返回句柄
        /// </summary>
        public int AddInt(int v)
        {
            m_Ints.Add(v);
            // The handle is the value's position in the int pool, for example 0 for the first
            // value added.
            return m_Ints.Count - 1;
        }

        public int GetInt(int handle)
        {
            return m_Ints[handle];
        }

        /// <summary>
        /// 存入一组整数（先存个数），返回句柄
        /// </summary>
        public int AddInts(IList<int> vals)
        {
            // The handle points at the count, and the values follow it. Adding {7, 8} to an empty
            // pool stores 2, 7, 8 and returns 0.
            int handle = m_Ints.Count;
            m_Ints.Add(vals.Count);
            m_Ints.AddRange(vals);
            return handle;
        }

        public int[] GetInts(int handle)
        {
            int count = m_Ints[handle];
            // Reads the count at the handle and copies that many following values: with the pool
            // 2, 7, 8, handle 0 gives {7, 8}. Single ints and int groups share one pool, so a
            // handle must come from the matching Add method.
            return m_Ints.GetRange(handle + 1, count).ToArray();
        }

        public int AddLong(long v)
        {
            m_Longs.Add(v);
            return m_Longs.Count - 1;
        }

        public long GetLong(int handle)
        {
            return m_Longs[handle];
        }

        /// <summary>
        /// 存入字符串，相同的字符串只存一份，返回句柄
        /// </summary>
        public int AddString(string v)
        {
            int handle;
            // Equal text reuses its handle: adding 'a', 'b', 'a' returns 0, 1, 0 and stores only
            // two strings.
            if (m_StringIndex.TryGetValue(v, out handle))
            {
                return handle;
            }
            handle = m_Strings.Count;
            m_Strings.Add(v);
            m_StringIndex.Add(v, handle);
            return handle;
        }

        public string GetString(int handle)
        {
            return m_Strings[handle];
        }

        public List<byte[]> Records
        {
            get { return m_Records; }
        }

        private static bool IsHeaderValid(BinaryReader reader)
        {
            // A stream shorter than the magic yields fewer bytes here and fails the length check.
            // The version read that follows needs four more bytes.
            byte[] magic = reader.ReadBytes(s_Magic.Length);
            if (magic.Length != s_Magic.Length)
            {
                return false;
            }
            for (int i = 0; i < s_Magic.Length; ++i)
            {
                if (magic[i] != s_Magic[i])
                {
                    return false;
                }
            }
            return reader.ReadInt32() == c_Version;
        }

        /// <summary>
        /// Row classes append to this list through the Records property; the bytes are not
        /// interpreted here.
        /// </summary>
        private List<byte[]> m_Records = new List<byte[]>();
        private List<int> m_Ints = new List<int>();
        private List<long> m_Longs = new List<long>();
        private List<string> m_Strings = new List<string>();
        private Dictionary<string, int> m_StringIndex = new Dictionary<string, int>();
    }
}
