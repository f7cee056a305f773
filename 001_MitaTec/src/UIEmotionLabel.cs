/*
 * Shows chat-style text in which tagged emotions are replaced by runs of spaces, with a prefab
 * instance placed over each gap. Whenever m_Content changes, UpdateImpl rebuilds the layout.
 * ProcessTxt and its helpers split the text at newlines and tags, wrap the plain parts and
 * accumulate finished and open lines in m_TxtList. Each tag's gap width and its line and x offset
 * are recorded in m_EmotionList. SerializeTxt keeps only the last m_MaxLineCount lines for the
 * label, and AttachEmotionSprite deletes the old emotion children and instantiates new ones at
 * positions derived from the cached line height and font size. Measurements depend on NGUIText's
 * static state, which UpdateNGUIText loads from this label.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MitaTec;
using UnityEngine;

public class UIEmotionLabel : UIBase
{
    /// <summary>
    /// Tag definitions searched by FindEmotion; only entries passing IsValid take part.
    /// </summary>
    public List<EmotionConfig> m_EmotionConfig = new List<EmotionConfig>();
    public string m_Content = string.Empty;
    /// <summary>
    /// Upper bound on the lines kept; older lines are dropped from the top by SerializeTxt.
    /// </summary>
    public int m_MaxLineCount = int.MaxValue;

    /// <summary>
    /// Index of the first m_TxtList line that was output, set by SerializeTxt and used to shift
    /// emotion rows in AttachEmotionSprite.
    /// </summary>
    int m_StartLineIdx = 0;

    UILabel m_Label = null;

    float m_BlankSize = 0;

    float m_FinalLineHeight = 0;

    float m_FontSize = 0;

    string m_ContentCached = string.Empty;

    string m_CurLineTxt = string.Empty;

    /// <summary>
    /// Wrapped lines; only the last entry may be open (m_IsNewLine false) and still receive text.
    /// </summary>
    List<LineTxt> m_TxtList = new List<LineTxt>();

    /// <summary>
    /// One entry per placed emotion; m_Position.y is the 1-based index of its line in m_TxtList.
    /// </summary>
    List<EmotionInfo> m_EmotionList = new List<EmotionInfo>();

    /// <summary>
    /// Starts true so the first update builds even though m_Content equals the empty cached value.
    /// </summary>
    public bool m_IsForceUpdateOnce = true;

    [Serializable]
    public class EmotionConfig
    {
        public int GetEmotionSize()
        {
            // Combined length of the prefix and postfix; EmotionData adds the inner content to get
            // the full tag length.
            return EmotionPrefix.Length + EmotionPostfix.Length;
        }

        public GameObject EmotionObj = null;

        public string EmotionPrefix = string.Empty;

        public string EmotionPostfix = string.Empty;

        public string EmotionMsg = "OnMsgInitGraph";

        public int EmotionSpace = 0;


        /// <summary>
        /// The postfix is not checked here, but an empty postfix is found at the prefix index
        /// itself, so FindEmotion never matches such a config.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(EmotionPrefix))
            {
                return false;
            }

            if (EmotionObj == null)
            {
                return false;
            }
            if (EmotionSpace <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the gap width in space characters. For prefixes starting with "&lt;vo" the width
        /// follows the graphic length: content "a#3#b" splits into three parts, so the level is 3,
        /// and a graphic length of 60 with a blank width of 6 gives 10 spaces. Fewer than three
        /// parts, or a parse failure, leaves the level at 0.
        /// </summary>
        public int GetEmotionSpace(string content)
        {
            int ret = EmotionSpace;
            if (EmotionPrefix.StartsWith("<vo"))
            {
                uint voiceLevel = 0;
                try 
                {
                    string[] arr = content.Split(new string[] { "#" }, StringSplitOptions.None);
                    if(arr != null && arr.Length >= 3)
                    {
                        voiceLevel = uint.Parse(arr[1]);
                    }
                }
                catch(Exception ex)
                {
                    LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
                    voiceLevel = 0;
                }
                float voiceLen = ChatHelper.GetEmotionGraphicLength(voiceLevel);
                // GetBlankSize measures with NGUIText's current state, so it only gives this
                // label's width after UpdateNGUIText has run.
                ret = Mathf.RoundToInt(voiceLen / UIEmotionLabel.GetBlankSize());
            }
            return ret;
        }
    }

    public class EmotionData
    {
        public int GetEmotionSize()
        {
            // Full length of the tag in the source text, prefix and postfix included.
            return m_EmotionConfig.GetEmotionSize() + m_Content.Length;
        }

        public EmotionConfig m_EmotionConfig = null;

        /// <summary>
        /// Start index of the prefix in the searched text.
        /// </summary>
        public int m_PrefixIndex = -1;

        /// <summary>
        /// Start index of the postfix; ProcessTxt and ProcessEmotionTxt cut the text just after the
        /// character at this index.
        /// </summary>
        public int m_PostIndex = -1;

        public string m_Content = string.Empty;
    }

    public class EmotionInfo
    {
        public EmotionConfig m_EmotionConfig = null;

        /// <summary>
        /// x is the width of the line text before the gap; y is the 1-based line number in
        /// m_TxtList rather than a pixel value.
        /// </summary>
        public Vector2 m_Position = Vector2.zero;

        public Vector2 m_Size = Vector2.zero;

        /// <summary>
        /// The inner tag content; AttachEmotionSprite sends it to the spawned object through
        /// EmotionMsg.
        /// </summary>
        public string m_EmotionSprite = string.Empty;
    }

    public class LineTxt
    {
        public string m_Content = string.Empty;
        /// <summary>
        /// True once the line ends in a newline and is closed; AppendLineTxt then starts a new
        /// entry instead of extending it.
        /// </summary>
        public bool m_IsNewLine = false;

        public LineTxt(string content, bool isNewLine)
        {
            m_Content = content;
            m_IsNewLine = isNewLine;
        }
    }

    protected override void StartImpl()
    {
        try
        {
            m_Label = this.gameObject.GetComponent<UILabel>();
            if (m_Label != null)
            {
                // Loads this label's font settings into NGUIText so that the blank width, line
                // height and font size cached below belong to this label.
                m_Label.UpdateNGUIText();
                m_BlankSize = GetBlankSize();
                m_FinalLineHeight = NGUIText.finalLineHeight;
                m_FontSize = NGUIText.fontSize;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {
            if (IsValid())
            {
                // Rebuilds only when the content differs from the last build or a rebuild is
                // forced, for example after Reset.
                if (m_Content != m_ContentCached || m_IsForceUpdateOnce)
                {
                    m_IsForceUpdateOnce = false;
                    m_ContentCached = m_Content;

                    m_CurLineTxt = string.Empty;
                    m_TxtList.Clear();
                    m_EmotionList.Clear();

                    // Reloaded before every rebuild because other labels may have changed
                    // NGUIText's shared state since StartImpl.
                    m_Label.UpdateNGUIText();
                    m_StartLineIdx = 0;
                    if (!string.IsNullOrEmpty(m_Content))
                    {
                        ProcessTxt(m_Content);
                    }

                    // May drop leading lines; it must run before AttachEmotionSprite, which reads
                    // the m_StartLineIdx it sets.
                    string leftContent = SerializeTxt();
                    string output;
                    // The label receives either WrapText's output or the unwrapped text, depending
                    // on what WrapText returns.
                    bool bIsClipped = NGUIText.WrapText(leftContent, out output, false, true);
                    if (bIsClipped)
                    {
                        m_Label.text = output;
                    }
                    else
                    {
                        m_Label.text = leftContent;
                    }

                    AttachEmotionSprite();
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 检查所有条件是否达成，以及控件是否初始化完成
    /// 如果没有初始化完成--不会检查
    /// </summary>
    bool IsValid()
    {
        if(m_Label == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取控件大小
    /// </summary>
    Vector2 GetLabelSize()
    {
        if(m_Label != null)
        {
            return new Vector2(m_Label.width,m_Label.height);
        }
        return Vector2.zero;
    }

    /// <summary>
    /// 获取最后一行文本
    /// </summary>
    LineTxt GetLastLineTxt()
    {
        int idx = m_TxtList.Count - 1;
        if (idx >= 0)
        {
            return m_TxtList[idx];
        }
        return null;
    }

    /// <summary>
    /// Text of the open last line, or empty when there are no lines or the last one is closed; used
    /// to measure what already sits on the line.
    /// </summary>
    string GetCurLineContent()
    {
        LineTxt lastLineTxt = GetLastLineTxt();
        if (lastLineTxt != null && !lastLineTxt.m_IsNewLine)
        {
            return lastLineTxt.m_Content;
        }
        return string.Empty;
    }

    /// <summary>
    /// Extends the open last line, closing it when isNewLine is set; otherwise starts a new line
    /// entry.
    /// </summary>
    void AppendLineTxt(string content, bool isNewLine)
    {
        LineTxt lastLineTxt = GetLastLineTxt();
        if (lastLineTxt != null && !lastLineTxt.m_IsNewLine)
        {
            lastLineTxt.m_Content += content;
            lastLineTxt.m_IsNewLine = isNewLine;
        }
        else
        {
            m_TxtList.Add(new LineTxt(content, isNewLine));
        }
    }

    /// <summary>
    /// 重置内容
    /// </summary>
    internal void Reset()
    {
        // m_Content is cleared too, so the forced rebuild produces an empty label.
        m_IsForceUpdateOnce = true;
        m_Content = string.Empty;
        m_ContentCached = string.Empty;

        m_CurLineTxt = string.Empty;
        m_TxtList.Clear();
        m_EmotionList.Clear();
        ClearEmotionSprite();
    }

    /// <summary>
    /// 获取表情占位符
    /// </summary>
    static internal string GetEmotionReplacement(int size)
    {
        // One space per unit of size; size 0 gives an empty string.
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < size; i++)
        {
            sb.Append(" ");
        }
        return sb.ToString();
    }

    /// <summary>
    /// 获取大小
    /// </summary>
    static internal float GetBlankSize()
    {
        // Five spaces are measured and divided by five, giving the average width of one space in
        // the current NGUIText font.
        int size = 5;
        string tag = GetEmotionReplacement(size);
        Vector2 tagSize = NGUIText.CalculatePrintedSize(tag);
        return tagSize.x / (float)size;
    }

    /// <summary>
    /// 查找能够匹配的表情描述信息
    /// </summary>
    EmotionData FindEmotion(string txt)
    {
        EmotionConfig config = null;
        int preIdx = int.MaxValue;
        int postIdx = int.MaxValue;
        for (int i = 0; i < m_EmotionConfig.Count; i++)
        {
            EmotionConfig item = m_EmotionConfig[i];
            if (item != null && item.IsValid())
            {
                int prefixIdx = txt.IndexOf(item.EmotionPrefix);
                if (prefixIdx >= 0)
                {
                    // The postfix is searched from the prefix position onward. Among all configs
                    // the earliest prefix wins, and on equal positions the first config in the
                    // list is kept.
                    int postfixIdx = txt.IndexOf(item.EmotionPostfix, prefixIdx);
                    if (prefixIdx >= 0 && postfixIdx >= 0 && postfixIdx > prefixIdx && preIdx > prefixIdx)
                    {
                        preIdx = prefixIdx;
                        postIdx = postfixIdx;
                        config = item;
                    }
                }
            }
        }
        if (preIdx != int.MaxValue && postIdx != int.MaxValue)
        {
            EmotionData data = new EmotionData();
            data.m_EmotionConfig = config;
            data.m_PrefixIndex = preIdx;
            data.m_PostIndex = postIdx;
            int start = preIdx + config.EmotionPrefix.Length;
            // For prefix "[e:", postfix "]" and text "hi[e:12] yo": preIdx is 2, postIdx is 7 and
            // start is 5, so the content is "12".
            data.m_Content = txt.Substring(start, postIdx - start);
            return data;
        }
        return null;
    }

    void ProcessTxt(string txt)
    {
        int newLineIdx = txt.IndexOf('\n');
        int emoIdx = -1;
        EmotionData emoData = FindEmotion(txt);
        if (emoData != null)
        {
            emoIdx = emoData.m_PrefixIndex;
        }
        // Four cases: no tag means plain text only; a tag without a newline goes whole to
        // ProcessEmotionTxt; a newline before the tag lets the head through the newline be handled
        // as plain text; otherwise the tag comes first. The last two recurse on the remainder.
        if (emoIdx < 0)
        {
            ProcessCommonTxt(txt);
        }
        else if (newLineIdx < 0)
        {
            ProcessEmotionTxt(txt);
        }
        else if (newLineIdx < emoIdx)
        {
            string head = txt.Substring(0, newLineIdx + 1);
            ProcessCommonTxt(head);
            string tail = txt.Substring(newLineIdx + 1);
            ProcessTxt(tail);
        }
        else
        {
            // Takes everything up to and including the character at the postfix index, so the tag
            // itself ends this piece.
            string emotion = txt.Substring(0, emoData.m_PostIndex + 1);
            ProcessEmotionTxt(emotion);
            string tail = txt.Substring(emoData.m_PostIndex + 1);
            ProcessTxt(tail);
        }
    }

    void ProcessCommonTxt(string txt)
    {
        if (string.IsNullOrEmpty(txt))
        {
            return;
        }
        string curLineContent = GetCurLineContent();
        // The open line is prepended so wrapping accounts for the width already used on it. The
        // huge height limit keeps Wrap from dropping lines.
        string content = curLineContent + txt;
        string processed = string.Empty;
        if(m_Label != null && m_Label.Wrap(content,out processed, 1000000, true))
        {
            // Removes the prepended part again; only the newly added text is appended, and
            // AppendLineTxt merges it back into the open line.
            processed = processed.Substring(curLineContent.Length);
            while (true)
            {
                int idx = processed.IndexOf('\n');
                if (idx >= 0)
                {
                    string cur = processed.Substring(0, idx + 1);
                    processed = processed.Substring(idx + 1);
                    // Each piece ending in a newline closes a line, and whatever remains after the
                    // last newline stays open.
                    AppendLineTxt(cur, true);
                }
                else
                {
                    AppendLineTxt(processed, false);
                    break;
                }
            }
        }
        else
        {
            // If Wrap fails, the raw text is added to the open line without any wrapping.
            AppendLineTxt(txt, false);
        }
    }

    void ProcessEmotionTxt(string txt)
    {
        int emoIdx = -1;
        EmotionData emoData = FindEmotion(txt);
        if (emoData != null)
        {
            emoIdx = emoData.m_PrefixIndex;
        }
        if (emoIdx < 0)
        {
            if (!string.IsNullOrEmpty(txt))
            {
                ProcessCommonTxt(txt);
            }
            return;
        }
        int tailIdx = emoData.m_PostIndex;
        string head = txt.Substring(0, emoIdx);
        string tail = txt.Substring(tailIdx + 1);
        string emoTag = emoData.m_Content;
        string curLineContent = string.Empty;
        // Gap width in spaces, measured in pixels before the head is added so the fit test below
        // can compare it with the line.
        int emoTagSize = emoData.m_EmotionConfig.GetEmotionSpace(emoTag);
        string replacement = GetEmotionReplacement(emoTagSize);
        Vector2 emoTagTxtSize = NGUIText.CalculatePrintedSize(replacement);
        if (emoIdx >= 0)
        {
            // The text before the tag is laid out first, so the open line and its width include
            // it.
            ProcessCommonTxt(head);
            curLineContent = GetCurLineContent();
            Vector2 curLineSize = NGUIText.CalculatePrintedSize(curLineContent);
            Vector2 labelSize = GetLabelSize();
            // If the gap does not fit, the line is closed and layout restarts from the tag on a
            // fresh line. The non-empty check stops this retry once the line is empty, so a gap
            // wider than the label is still placed on a line of its own.
            if (curLineSize.x + emoTagTxtSize.x > labelSize.x && !string.IsNullOrEmpty(curLineContent))
            {
                AppendLineTxt(string.Empty + '\n', true);
                txt = txt.Substring(emoIdx);
                ProcessEmotionTxt(txt);
            }
            else if (curLineSize.x + emoTagTxtSize.x == labelSize.x)
            {
                // An exact fit closes the line right after the gap.
                AppendLineTxt(replacement + '\n', true);
                EmotionInfo info = new EmotionInfo();
                info.m_Size = emoTagTxtSize;
                // Count is read after appending, so it is the 1-based number of the line holding
                // the gap.
                info.m_Position = new Vector2(curLineSize.x, m_TxtList.Count);
                info.m_EmotionSprite = emoTag;
                info.m_EmotionConfig = emoData.m_EmotionConfig;
                m_EmotionList.Add(info);
                ProcessEmotionTxt(tail);
            }
            else
            {
                AppendLineTxt(replacement, false);
                EmotionInfo info = new EmotionInfo();
                info.m_Size = emoTagTxtSize;
                info.m_Position = new Vector2(curLineSize.x, m_TxtList.Count);
                info.m_EmotionSprite = emoTag;
                info.m_EmotionConfig = emoData.m_EmotionConfig;
                m_EmotionList.Add(info);
                if (!string.IsNullOrEmpty(tail))
                {
                    ProcessEmotionTxt(tail);
                }
            }
        }
    }

    string SerializeTxt()
    {
        if (m_TxtList.Count > m_MaxLineCount)
        {
            m_StartLineIdx = m_TxtList.Count - m_MaxLineCount;
        }
        else
        {
            m_StartLineIdx = 0;
        }
        StringBuilder sb = new StringBuilder();
        for (int i = m_StartLineIdx; i < m_TxtList.Count; i++)
        {
            LineTxt lineTxt = m_TxtList[i];
            sb.Append(lineTxt.m_Content);
        }
        return sb.ToString();
    }

    void ClearEmotionSprite()
    {
        // Unity's Destroy takes effect later in the frame, so the child count and indices stay
        // stable during this loop.
        int childCount = this.gameObject.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform child = this.gameObject.transform.GetChild(i);
            if (child != null)
            {
                for (int j = 0; j < m_EmotionConfig.Count; j++)
                {
                    EmotionConfig cfg = m_EmotionConfig[j];
                    if (cfg != null && cfg.IsValid())
                    {
                        // Matches children by name prefix against each valid config object, so
                        // only emotion instances are removed.
                        if (child.gameObject.name.StartsWith(cfg.EmotionObj.name))
                        {
                            GameObject.Destroy(child.gameObject);
                        }
                    }
                }
            }
        }
    }

    void AttachEmotionSprite()
    {
        ClearEmotionSprite();
        for(int i = 0; i < m_EmotionList.Count; i++)
        {
            EmotionInfo info = m_EmotionList[i];
            // Because y is 1-based, this keeps only emotions on lines at or after m_StartLineIdx.
            if(info != null && info.m_EmotionConfig.IsValid() && info.m_Position.y > m_StartLineIdx)
            {
                float x = info.m_Position.x + info.m_Size.x / 2;
                float line = info.m_Position.y - (float)m_StartLineIdx;
                float y = (m_FinalLineHeight *(line - 1) + m_FontSize/2);
                bool canShow = true;
                Vector2 labelSize = GetLabelSize();
                // Under ClampContent, objects whose centre falls outside the label size are
                // skipped.
                if (m_Label.overflowMethod == UILabel.Overflow.ClampContent)
                {
                    if(x > labelSize.x || Mathf.Abs(y) > labelSize.y)
                    {
                        canShow = false;
                    }
                }
                // Positions are computed from the top-left corner, so any other pivot suppresses
                // every emotion object.
                if(m_Label.pivot != UIWidget.Pivot.TopLeft)
                {
                    Debug.Log("UIEmotionLabel NOT support other pivot except topleft,help me to fix it.");
                    canShow = false;
                }
                if (canShow)
                {
                    GameObject go = NGUITools.AddChild(this.gameObject, info.m_EmotionConfig.EmotionObj);
                    if (go != null)
                    {
                        if (!string.IsNullOrEmpty(info.m_EmotionConfig.EmotionMsg))
                        {
                            // Passes the tag content to the new object; a missing receiver is
                            // tolerated.
                            go.SendMessage(info.m_EmotionConfig.EmotionMsg, info.m_EmotionSprite, SendMessageOptions.DontRequireReceiver);
                        }
                        // One above the label so the object draws over the blank gap.
                        SetSpriteDepth(go, m_Label.depth + 1);
                        go.transform.localPosition = new Vector3(x, -y, 0);
                    }
                }
            }
        }
    }

    void SetSpriteDepth(GameObject emotionObj,int depth)
    {
        // An object with its own UIPanel gets the depth on the panel; otherwise its UISprite, if
        // any, gets it.
        UIPanel panel = emotionObj.GetComponent<UIPanel>();
        if(panel != null)
        {
            panel.depth = depth;
        }
        else
        {
            UISprite sp = emotionObj.GetComponent<UISprite>();
            if(sp != null)
            {
                sp.depth = depth;
            }
        }
    }
}
