using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Which star awards of each chapter the role has claimed: one bit per award, award 1 in
    /// bit 0.
    /// </summary>
    public class ChapterAwardInfo
    {
        public void SetChapterAwardSign(int chapterId, int awardSign)
        {
            m_ChapterAwardSigns[chapterId] = awardSign;
        }

        public int GetChapterAwardSign(int chapterId)
        {
            int sign = 0;
            m_ChapterAwardSigns.TryGetValue(chapterId, out sign);
            return sign;
        }

        public bool IsChapterAwardGoted(int chapterId, int index)
        {
            if (index <= 0 || index > 32)
            {
                return false;
            }
            return (GetChapterAwardSign(chapterId) & (1 << (index - 1))) != 0;
        }

        public void Reset()
        {
            m_ChapterAwardSigns.Clear();
        }

        private Dictionary<int, int> m_ChapterAwardSigns = new Dictionary<int, int>();
    }
}
