using System;

namespace MitaTec
{
    /// <summary>
    /// 转盘抽奖实体类
    /// </summary>
    public sealed class LotteryData
    {
        /// <summary>
        /// 上一次抽取时间
        /// </summary>
        private DateTime mLastDrawTime;

        /// <summary>
        /// 目前免费抽取次数
        /// </summary>
        private int mCurFreeCount;

        /// <summary>
        /// 是否显示免费抽取提醒
        /// </summary>
        private bool mIsShowHint;

        /// <summary>
        /// 剩余时间
        /// </summary>
        private int mSurplusTime;

        /// <summary>
        /// 上次抽取时间
        /// </summary>
        public DateTime LastDrawTime
        {
            get { return mLastDrawTime; }
            set { mLastDrawTime = value; }
        }

        /// <summary>
        /// 目前免费抽取次数
        /// </summary>
        public int CurFreeCount
        {
            get { return mCurFreeCount; }
            set { mCurFreeCount = value; }
        }

        /// <summary>
        /// 是否显示免费抽取提醒
        /// </summary>
        public bool IsShowHint
        {
            get { return mIsShowHint; }
            set { mIsShowHint = value; }
        }

        /// <summary>
        /// 剩余时间
        /// </summary>
        public int SurplusTime
        {
            get { return mSurplusTime; }
            set { mSurplusTime = value; }
        }
    }
}
