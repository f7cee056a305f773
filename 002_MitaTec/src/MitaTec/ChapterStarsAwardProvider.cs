/*
 * Provides a single shared instance that loads ChapterStarsAward rows from a binary file, or from
 * a DBC file when the binary check fails. After loading, it groups the rows by ChapterId into
 * ChapterStarsAwardConfig objects. Each group is sorted by NeedStars, smallest first, and OrderId
 * is numbered from 1. Lookups by award id go to the row manager, while lookups by chapter, or by
 * chapter plus 1-based position, use the grouped lists. BuildChapterConfigs only adds to existing
 * groups, so Clear is what empties both stores before a reload.
 */
namespace MitaTec
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public sealed class ChapterStarsAwardProvider
    {
        private DataDictionaryMgr2<ChapterStarsAward> m_ChapterStarsAwardMgr = new DataDictionaryMgr2<ChapterStarsAward>();
        private static ChapterStarsAwardProvider s_Instance;

        /// <summary>
        /// The client and server differ only in the relative path they pass to Load.
        /// </summary>
        public void LoadForClient()
        {
            this.Load("datatable/ChapterStarsAward.bin");
        }

        public void LoadForServer()
        {
            this.Load("Server_Data/DataTable/ChapterStarsAward.bin");
        }

        public void Load(string file)
        {
            // The absolute path is used only for the validity check; the manager receives the
            // relative path.
            string absolutePath = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(absolutePath))
            {
                this.m_ChapterStarsAwardMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_ChapterStarsAwardMgr.CollectDataFromDBC(file);
            }
            // Grouping runs after either load path, so both sources get OrderId values and chapter
            // groups.
            this.BuildChapterConfigs();
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// Empties the row store and the chapter grouping in m_ChapterConfigs.
        /// </summary>
        public void Clear()
        {
            this.m_ChapterStarsAwardMgr.Clear();
            this.m_ChapterConfigs.Clear();
        }

        public DataDictionaryMgr2<ChapterStarsAward> ChapterStarsAwardMgr
        {
            get
            {
                return this.m_ChapterStarsAwardMgr;
            }
        }

        public int GetChapterStarsAwardCount()
        {
            return this.m_ChapterStarsAwardMgr.GetDataCount();
        }

        public ChapterStarsAward GetChapterStarsAward(int id)
        {
            return this.m_ChapterStarsAwardMgr.GetDataById(id);
        }

        public static ChapterStarsAwardProvider Instance
        {
            get
            {
                return ChapterStarsAwardProvider.s_Instance;
            }
        }

        /// <summary>
        /// First pass: appends each award to its chapter's group. Second pass: sorts each group and
        /// numbers it.
        /// </summary>
        private void BuildChapterConfigs()
        {
            Dictionary<int, object>.Enumerator dataEnumerator = this.m_ChapterStarsAwardMgr.GetData().GetEnumerator();
            while (dataEnumerator.MoveNext())
            {
                // The cast with "as" skips any stored value that is not a ChapterStarsAward.
                ChapterStarsAward award = dataEnumerator.Current.Value as ChapterStarsAward;
                if (award != null)
                {
                    ChapterStarsAwardConfig chapterConfig = this.GetOrAddChapterConfig(award.ChapterId);
                    chapterConfig.AwardList.Add(award);
                }
            }
            Dictionary<int, ChapterStarsAwardConfig>.Enumerator configEnumerator = this.m_ChapterConfigs.GetEnumerator();
            while (configEnumerator.MoveNext())
            {
                ChapterStarsAwardConfig config = configEnumerator.Current.Value;
                // List.Sort is not stable, so awards with equal NeedStars may end up in any order
                // relative to each other.
                config.AwardList.Sort((aChapterStarsAward, bChapterStarsAward) => CompareByNeedStars(aChapterStarsAward, bChapterStarsAward));
                for (int i = 0; i < config.AwardList.Count; i++)
                {
                    // For example, NeedStars 15, 5 and 10 sort to 5, 10, 15 and receive OrderId 1,
                    // 2 and 3.
                    config.AwardList[i].OrderId = i + 1;
                }
            }
        }

        /// <summary>
        /// Returns null when no award has this chapter id, because TryGetValue leaves config at its
        /// default.
        /// </summary>
        public ChapterStarsAwardConfig GetChapterStarsAwardConfig(int chapter)
        {
            ChapterStarsAwardConfig config;
            this.m_ChapterConfigs.TryGetValue(chapter, out config);
            return config;
        }

        private ChapterStarsAwardConfig GetOrAddChapterConfig(int chapterId)
        {
            ChapterStarsAwardConfig config;
            if (!this.m_ChapterConfigs.TryGetValue(chapterId, out config))
            {
                config = new ChapterStarsAwardConfig();
                config.ChapterId = chapterId;
                this.m_ChapterConfigs.Add(chapterId, config);
            }
            return config;
        }

        /// <summary>
        /// starsIndex is 1-based: 1 returns the award with the fewest NeedStars. An index of 0, a
        /// negative index, or one above the group's count returns null, as does an unknown chapter.
        /// </summary>
        public ChapterStarsAward GetStarsAwardConfig(int chapterid, int starsIndex)
        {
            ChapterStarsAwardConfig config = this.GetChapterStarsAwardConfig(chapterid);
            if (config != null && (0 < starsIndex && starsIndex <= config.AwardList.Count))
            {
                return config.AwardList[starsIndex - 1];
            }
            return null;
        }

        private Dictionary<int, ChapterStarsAwardConfig> m_ChapterConfigs = new Dictionary<int, ChapterStarsAwardConfig>();

        /// <summary>
        /// Orders awards by NeedStars, smallest first.
        /// </summary>
        private static int CompareByNeedStars(ChapterStarsAward a, ChapterStarsAward b)
        {
            if (a.NeedStars > b.NeedStars)
            {
                return 1;
            }
            if (a.NeedStars == b.NeedStars)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// The static constructor creates the shared instance before Instance is first read.
        /// </summary>
        static ChapterStarsAwardProvider()
        {
            ChapterStarsAwardProvider.s_Instance = new ChapterStarsAwardProvider();
        }
    }
}
