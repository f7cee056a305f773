/*
 * Holds a chapter id and its list of star awards; the constructor creates the list empty.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public class ChapterStarsAwardConfig
    {
        public int ChapterId;
        public List<ChapterStarsAward> AwardList;
        public ChapterStarsAwardConfig()
        {
            AwardList = new List<ChapterStarsAward>();
        }
    };
}
