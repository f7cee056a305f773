/*
 * Finds and masks listed words in text. Loading normalizes each word (full-width to half-width,
 * lowercase), sorts and de-duplicates the list, and files each word under its first character in a
 * 65535-slot array, keeping only the remaining characters in a WordGroup. Check and Filter
 * normalize the input the same way and walk it one character at a time. For each candidate tail
 * they call IsFindMath, which matches it against the following text while skipping characters that
 * are not CJK ideographs, digits or Latin letters. Match position and length pass through instance
 * fields, so one call must finish before another starts on the same instance.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace MitaTec
{
    public class SensitiveWordFliter
    {
        private string m_curChsTxt;
        /// <summary>
        /// Indexed by a character's code; each slot holds the tails of all loaded words starting
        /// with that character, or null when none do.
        /// </summary>
        private WordGroup[] m_dictWordList;
        /// <summary>
        /// Text position of the character the scan is at; Check and Filter advance it in step with
        /// their loop index, and IsFindMath reads it as the start of a candidate match.
        /// </summary>
        private int m_curIndex;
        /// <summary>
        /// Next text position IsFindMath compares against the word, one past the last consumed
        /// character.
        /// </summary>
        private int m_matchWordLen;
        /// <summary>
        /// Characters consumed after the start character by the last IsFindMath call, separators
        /// included; the matched span is this plus one.
        /// </summary>
        private int m_findTmplLen;

        public SensitiveWordFliter()
        {
            this.m_curChsTxt = string.Empty;
            this.m_dictWordList = new WordGroup[65535];
        }

        /// Load chs file

        public void Load(string dictPath)
        {
            // If the path resolves to empty, nothing is read and the words already loaded stay in
            // place.
            string path = HomePath.GetAbsolutePath(dictPath);
            if (path != string.Empty)
            {
                var txtList = new List<string>();
                System.Array.Clear(this.m_dictWordList, 0, this.m_dictWordList.Length);

                string[] lines = File.ReadAllLines(path, Encoding.UTF8);
                foreach (string line_tmp in lines)
                {
                    string line = Case2dbcChs(line_tmp);
                    txtList.Add(line);
                }

                txtList.Sort(delegate(string a, string b)
                {
                    return a.CompareTo(b);
                });
                // After sorting, equal entries are adjacent, so comparing each with its
                // predecessor from the end removes all duplicates without disturbing indices still
                // to visit.
                for (var i = txtList.Count - 1; i > 0; i--)
                {
                    if (txtList[i].ToString() == txtList[i - 1].ToString())
                    {
                        txtList.RemoveAt(i);
                    }
                }


                foreach (string kvp_tmp in txtList)
                {
                    if (kvp_tmp.Length == 0)
                    {
                        continue;
                    }
                    // A word "abc" adds "bc" to slot 'a'. A one-character word adds an empty tail,
                    // which matches as soon as that character is seen.
                    WordGroup wordGroup = this.m_dictWordList[kvp_tmp[0]];
                    if (wordGroup == null)
                    {
                        wordGroup = new WordGroup();
                        this.m_dictWordList[kvp_tmp[0]] = wordGroup;
                    }
                    wordGroup.Add(kvp_tmp.Substring(1));
                }
            }
        }

        /// Load 
        
        public void Load(List<string> inputWordList)
        {
            var txtList = new List<string>();
            foreach (string kvp_tmp in inputWordList)
            {
                string line = Case2dbcChs(kvp_tmp);
                txtList.Add(line);
            }

            txtList.Sort(delegate(string a, string b)
            {
                return a.CompareTo(b);
            });
            for (var i = txtList.Count - 1; i > 0; i--)
            {
                if (txtList[i].ToString() == txtList[i - 1].ToString())
                {
                    txtList.RemoveAt(i);
                }
            }


            System.Array.Clear(this.m_dictWordList, 0, this.m_dictWordList.Length);
            foreach (string kvp_tmp in txtList)
            {
                if (kvp_tmp.Length == 0)
                {
                    continue;
                }
                WordGroup wordGroup = this.m_dictWordList[kvp_tmp[0]];
                if (wordGroup == null)
                {
                    wordGroup = new WordGroup();
                    this.m_dictWordList[kvp_tmp[0]] = wordGroup;
                }
                wordGroup.Add(kvp_tmp.Substring(1));
            }

        }

        /// Check for the sensitive word
        public bool Check(string inputText)
        {
            this.m_curIndex = 0;

            var chstext = inputText.Trim();
            // Whitespace-only or empty input has nothing to check and returns false.
            if (chstext == string.Empty)
            {
                return false;
            }

            this.m_curChsTxt = Case2dbcChs(chstext);

            var diwords = new List<string>();
            char[] curCharArray = this.m_curChsTxt.ToCharArray();
            for (var index = 0; index < this.m_curChsTxt.Length; index++)
            {
                // The text is already normalized, so normalizing it again yields the same
                // character as m_curChsTxt[index].
                WordGroup wordGroup = this.m_dictWordList[Case2dbcChs(this.m_curChsTxt)[index]];
                if (wordGroup != null)
                {
                    for (var index1 = 0; index1 < wordGroup.Count(); index1++)
                    {

                        string word = wordGroup.GetWord(index1);
                        this.m_findTmplLen = 0;
                        // 残留不足敏感词情况
                        if (word.Length == 0 || IsFindMath(word))
                        {
                            // A match covers the start character plus m_findTmplLen more,
                            // including any skipped separators; both the position field and the
                            // loop index jump past it so those characters are not scanned again.
                            string temp = string.Empty;
                            for (int i = 0; i < this.m_findTmplLen + 1; i++)
                            {
                                temp += curCharArray[i + this.m_curIndex].ToString();
                            }
                            diwords.Add(temp);
                            this.m_curIndex += this.m_findTmplLen;
                            index += this.m_findTmplLen;
                        }
                    }
                }
                this.m_curIndex++;
            }

            if (diwords.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// New Filter
        
        public string Filter(string inputText, char replaceChar = '*')
        {
            this.m_curIndex = 0;

            string sourceTxt = inputText.Trim();
            // Matching uses the lowercased copy, while the characters written back come from this
            // copy, which keeps letter case. Unmatched text therefore returns with its case intact
            // but with full-width forms converted.
            string sourceTxt2 = Case2dbcChs(sourceTxt, false);

            this.m_curChsTxt = Case2dbcChs(sourceTxt);

            if (this.m_curChsTxt != string.Empty)
            {
                var diwords = new List<string>();
                char[] curCharArray = sourceTxt2.ToCharArray();
                for (var index = 0; index < this.m_curChsTxt.Length; index++)
                {
                    WordGroup wordGroup = this.m_dictWordList[Case2dbcChs(this.m_curChsTxt)[index]];
                    if (wordGroup != null)
                    {
                        for (var index1 = 0; index1 < wordGroup.Count(); index1++)
                        {

                            string word = wordGroup.GetWord(index1);
                            this.m_findTmplLen = 0;
                            // 残留不足敏感词情况
                            if (word.Length == 0 || IsFindMath(word))
                            {
                                string temp = string.Empty;
                                for (int i = 0; i < this.m_findTmplLen + 1; i++)
                                {
                                    temp += curCharArray[i + this.m_curIndex].ToString();
                                    // Every character in the span is masked, separators included:
                                    // with the word "abc" loaded, "xa-bc" becomes "x****".
                                    curCharArray[i + this.m_curIndex] = replaceChar;
                                }
                                diwords.Add(temp);
                                this.m_curIndex += this.m_findTmplLen;
                                index += this.m_findTmplLen;
                                // Once the match has moved the position on, the remaining words
                                // of this group no longer start there. A one-character word
                                // moves nothing, so a longer word may still match in full.
                                if (this.m_findTmplLen > 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    this.m_curIndex++;
                }
                return new string(curCharArray);
            }
            return string.Empty;
        }

        /// <summary>
        /// 是否发现 匹配到  关键字
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        private bool IsFindMath(string word)
        {
            // With tail "bc" at 'a' in "xa-bc" (m_curIndex 1), comparison starts at 2. The '-'
            // there is skipped as a separator and counted, 'b' at 3 matches, then 'c' at 4
            // matches, leaving m_findTmplLen at 3 and a span of four characters.
            this.m_findTmplLen = 0; //获取  无用字符的个数
            this.m_matchWordLen = this.m_curIndex + 1;
            var re = false;
            for (var index = 0; index < word.Length; index++)
            {
                int tmpIndex = 0;
                if (this.m_matchWordLen >= this.m_curChsTxt.Length)
                {
                    break;
                }
                // Skips characters that are not CJK ideographs, digits or Latin letters, so
                // punctuation or spaces between the letters of a word do not prevent a match; a
                // run of them reaching the end of the text makes the following comparison fail.
                for (int i = this.m_matchWordLen; i < this.m_curChsTxt.Length; i++)
                {
                    if (IsChineseCharacter(this.m_curChsTxt[i]) || IsNumber(this.m_curChsTxt[i]) || IsEnglishiCharacter(this.m_curChsTxt[i]))
                    {
                        break;
                    }
                    tmpIndex++;
                    if (this.m_matchWordLen + tmpIndex >= this.m_curChsTxt.Length)
                    {
                        break;
                    }
                    this.m_findTmplLen++;
                }

                // A differing character, or text that ends before the word does, ends the attempt
                // with false.
                if (this.m_matchWordLen + tmpIndex < this.m_curChsTxt.Length && word[index] == this.m_curChsTxt[this.m_matchWordLen + tmpIndex])
                {
                    re = true;
                }
                else
                {
                    re = false;
                    break;
                }
                this.m_matchWordLen = this.m_matchWordLen + 1 + tmpIndex;
                this.m_findTmplLen++;
            }

            // The consumed count, separators included, must be at least the tail length for the
            // match to stand.
            if (this.m_findTmplLen < word.Length)
            {
                re = false;
            }

            return re;
        }



        private bool IsChineseCharacter(char character)
        {
            int code = (int)character; //0x4e00,0x9fa5
            return ((code >= 0x4e00) && (code <= 0x9fa5));
        }

        private bool IsNumber(char character)
        {
            int code = (int)character;
            return ((code >= 48) && (code <= 57));
        }

        private bool IsEnglishiCharacter(char character)
        {
            int code = (int)character;
            return ((code >= 97 && code <= 122) ||   //'a' - 'z'
                    (code >= 65 && code <= 90));     //'A' - 'Z';
        }

        /// 大小写，全角转半角
        /// 以输入bool值判断是否小写，默认全部小写
        private string Case2dbcChs(string str, bool casetolower = true)
        {
            // Maps the ideographic space U+3000 (12288) to an ASCII space, and the full-width
            // forms U+FF01 to U+FF5E to ASCII by subtracting 65248. For example, full-width 'Ａ'
            // (65313) becomes 'A' (65), then 'a' when lowercasing.
            char[] curCharArray = str.ToCharArray();
            for (int index = 0; index < curCharArray.Length; index++)
            {
                if (curCharArray[index] == 12288)
                {
                    curCharArray[index] = (char)32;
                }
                else if (curCharArray[index] > 65280 && curCharArray[index] < 65375)
                {
                    curCharArray[index] = (char)(curCharArray[index] - 65248);
                }
            }
            if (casetolower)
            {
                return new string(curCharArray).ToLower();
            }
            return new string(curCharArray);
        }
    }

    public class WordGroup
    {
        /// <summary>
        /// Word tails in the sorted order Load added them, without duplicates.
        /// </summary>
        private List<string> List = new List<string>();

        public void Add(string word)
        {
            this.List.Add(word);
        }

        public int Count()
        {
            return this.List.Count;
        }

        public string GetWord(int index)
        {
            return this.List[index];
        }
    }
}
