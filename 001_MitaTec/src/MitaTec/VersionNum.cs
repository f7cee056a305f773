/*
 * Parses and compares four-part version numbers. IsSameApp compares only the first two parts and
 * decides whether a new package is needed, while IsResNewerThan compares only the last two and
 * decides whether resources need updating.
 */
namespace MitaTec
{
    /// <summary>
    /// 版本号 "AppChannel.AppMaster.ResBase.ResRevise"。前两位是程序版本（不同则要换包），后两位是资源版本。
    /// 缺的或不是数的位为 0。
    /// </summary>
    public class VersionNum
    {
        public int AppChannel;
        public int AppMaster;
        public int ResBase;
        public int ResRevise;

        public VersionNum(string version)
        {
            // Example: "1.2.3" gives 1, 2, 3, 0 and "1.x.3.4" gives 1, 0, 3, 4.
            string[] parts = (version ?? string.Empty).Trim().Split('.');
            AppChannel = PartAt(parts, 0);
            AppMaster = PartAt(parts, 1);
            ResBase = PartAt(parts, 2);
            ResRevise = PartAt(parts, 3);
        }

        public string GetVersionStr()
        {
            return string.Format("{0}.{1}.{2}.{3}", AppChannel, AppMaster, ResBase, ResRevise);
        }

        /// <summary>
        /// 程序版本相同（不必换包）
        /// </summary>
        public bool IsSameApp(VersionNum other)
        {
            return null != other && AppChannel == other.AppChannel && AppMaster == other.AppMaster;
        }

        /// <summary>
        /// 资源版本比 other 新
        /// </summary>
        public bool IsResNewerThan(VersionNum other)
        {
            if (null == other)
            {
                // A missing version counts as older, so anything is newer than it.
                return true;
            }
            if (ResBase != other.ResBase)
            {
                return ResBase > other.ResBase;
            }
            return ResRevise > other.ResRevise;
        }

        private static int PartAt(string[] parts, int index)
        {
            int v;
            if (index < parts.Length && int.TryParse(parts[index], out v))
            {
                return v;
            }
            return 0;
        }
    }
}
