/*
 * A single shared instance, reached through Instance, holds mutable public fields with no locking.
 * Writers and readers on either thread see whatever was last stored. The static unit lookups read
 * CurSceneData from that instance and scan its unit table in enumeration order, treating the first
 * unit of a camp as its leader and the rest as partners.
 */
namespace MitaTec
{
    /// <summary>
    /// 两个线程共用的全局设置：画面/声音设置、平台标志与商店开关。设置界面写入，逻辑与表现读取。
    /// </summary>
    public sealed class GlobalVariables
    {
        /// <summary>
        /// 预设方案：设置界面的四个按钮依次为Low、Mid、High、Superb，-1表示未选预设
        /// </summary>
        public enum SettingPattern
        {
            Low = 0,
            Mid,
            High,
            Superb,
        }
        /// <summary>
        /// 场景细节、透明、帧率的档位，从1起
        /// </summary>
        public enum SettingLevel
        {
            /// <summary>
            /// Starts at 1, unlike SettingPattern, so the same name carries different numbers in
            /// the two enums (Mid is 1 there and 2 here).
            /// </summary>
            Low = 1,
            Mid,
            High,
            Superb,
        }
        /// <summary>
        /// 显示等级，从1起
        /// </summary>
        public enum SettingDisPlayLv
        {
            Low = 1,
            Mid,
            Superb,
        }

        public bool IsDebug = false;
        public bool IsClient = true;
        public bool IsDevice = false;
        public bool IsIphone4S = false;
        public bool IsPublish = false;
        public bool AutoFpsAdjust = false;

        public bool IsMusicOpen = true;
        public bool IsSoundEffectOpen = true;
        public bool IsScreenLightOpen = true;
        public bool IsDamageNumOpen = true;
        public bool IsHeadMsgOpen = true;
        public bool IsSkillEffectOpen = true;
        public bool IsShieldTransParentOpen = false;
        public bool IsFogOpen = true;
        public bool IsNewBieGuidOpen = true;
        public float PlayerNumPercent = 0.5f;
        /// <summary>
        /// The defaults are the Mid pattern with High frame level and Superb display level.
        /// </summary>
        public SettingPattern Pattern = SettingPattern.Mid;
        public SettingLevel SceneDetailLv = SettingLevel.Mid;
        public SettingLevel TransParentsLv = SettingLevel.Mid;
        public SettingLevel FrameLv = SettingLevel.High;
        public SettingDisPlayLv DisPlayLv = SettingDisPlayLv.Superb;

        /// <summary>
        /// 服务器下发的商店开关，按位
        /// </summary>
        public long ShopMask = 0;

        /// <summary>
        /// 当前场景的单位表，场景加载时记下；按阵营找单位用它
        /// </summary>
        public Data_Scene CurSceneData = null;

        /// <summary>
        /// 阵营的主角单位：场景单位表里该阵营的第一个单位，没有时为0
        /// </summary>
        public static int GetUnitIdByCampId(int campId)
        {
            // When no scene data is set, the result is 0.
            Data_Scene scene = s_Instance.CurSceneData;
            if (null != scene)
            {
                foreach (System.Collections.Generic.KeyValuePair<int, object> pair in scene.m_UnitMgr.GetData())
                {
                    // Entries that are not Data_Unit are skipped, as are units of other camps.
                    Data_Unit unit = pair.Value as Data_Unit;
                    if (null != unit && unit.m_CampId == campId)
                    {
                        return unit.m_Id;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// 阵营的伙伴单位：该阵营主角单位之后的单位，按表里的顺序
        /// </summary>
        public static System.Collections.Generic.List<int> GetPartnersUnitByCampId(int campId)
        {
            // Always returns a list, which is empty when there is no scene or when the camp has
            // one unit or none.
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            Data_Scene scene = s_Instance.CurSceneData;
            if (null != scene)
            {
                // The first matching unit is skipped so that partners exclude the unit
                // GetUnitIdByCampId returns. For example, camp 2 with units 5, 8 and 9 in that
                // order gives leader 5 and partners [8, 9].
                bool isFirst = true;
                foreach (System.Collections.Generic.KeyValuePair<int, object> pair in scene.m_UnitMgr.GetData())
                {
                    Data_Unit unit = pair.Value as Data_Unit;
                    if (null != unit && unit.m_CampId == campId)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                        }
                        else
                        {
                            ids.Add(unit.m_Id);
                        }
                    }
                }
            }
            return ids;
        }

        public static GlobalVariables Instance
        {
            get { return s_Instance; }
        }
        /// <summary>
        /// Created at type initialization; every caller shares this one object.
        /// </summary>
        private static GlobalVariables s_Instance = new GlobalVariables();
    }
}
