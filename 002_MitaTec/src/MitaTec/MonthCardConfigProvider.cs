/*
 * Holds MonthCardConfig rows in one shared dictionary manager reached through Instance.
 * LoadForClient reads the .txt path and LoadForServer the path without an extension, and both
 * choose binary or DBC input by BinaryTable.IsValid. The price, diamond and duration getters all
 * read only the row with id 1 and return 0 when that row is absent, so a load must happen before
 * they give real values.
 */
using MitaTec;
namespace MitaTec
{
    sealed public class MonthCardConfigProvider
    {
        public void LoadForClient()
        {
            this.Load("Data/数值配置/MonthCardConfig.txt");
        }

        public void LoadForServer()
        {
            this.Load("Data/数值配置/MonthCardConfig");
        }
        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mMonthCardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                mMonthCardConfigMgr.CollectDataFromDBC(file);
            }
        }


        public void Save(string file)
        {
            ;
        }



        public void Clear()
        {
            mMonthCardConfigMgr.Clear();
        }


        public DataDictionaryMgr2<MonthCardConfig> MonthCardConfigMgr
        {
            get { return mMonthCardConfigMgr; }
        }


        public int GetMonthCardConfigCount()
        {
            return mMonthCardConfigMgr.GetDataCount();
        }


        public MonthCardConfig GetMonthCardConfig(int id)
        {
            return mMonthCardConfigMgr.GetDataById(id);
        }


        public static MonthCardConfigProvider Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Price is an int widened to float: a row with Price 30 returns 30.0, and a missing row
        /// with id 1 returns 0.
        /// </summary>
        public float GetPrice()
        {
            MonthCardConfig monthCardConfig = GetMonthCardConfig(1);
            if (monthCardConfig != null)
            {
                return monthCardConfig.Price;
            }
            return 0;
        }
        public int GetRewardDiamond()
        {
            MonthCardConfig monthCardConfig = GetMonthCardConfig(1);
            if (monthCardConfig != null)
            {
                return monthCardConfig.Diamond;
            }
            return 0;
        }
        public int GetDuration()
        {
            MonthCardConfig monthCardConfig = GetMonthCardConfig(1);
            if (monthCardConfig != null)
            {
                return monthCardConfig.Duration;
            }
            return 0;
        }

        DataDictionaryMgr2<MonthCardConfig> mMonthCardConfigMgr = new DataDictionaryMgr2<MonthCardConfig>();
        /// <summary>
        /// Created by the static initializer, so Instance is never null, but the instance stays
        /// empty until a Load call.
        /// </summary>
        static MonthCardConfigProvider s_instance = new MonthCardConfigProvider();
    }
}
