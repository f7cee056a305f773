/*
 * Shows a scrollable chat history in one label by wrapping each stored paragraph into lines and
 * printing only the window of lines that fits the label height. Add stores text in a capped list,
 * and Rebuild rewraps everything and refreshes the scroll bar. UpdateImpl triggers Rebuild
 * whenever the label is resized. Scrolling, dragging and the scroll bar all set a value from 0 to
 * 1, which UpdateVisibleText turns into how many leading lines to skip. When an emotion label is
 * assigned, the visible text and line count go to it instead of the plain label.
 */
using UnityEngine;
using MitaTec;

public class UIChatList : UIBase
{
	public UILabel m_ChatContent;
	public UIEmotionLabel m_ChatEmotionContent;
    public UIProgressBar m_ScrollBar;
	/// <summary>
	/// When set, StartImpl fills the list with 30 sample hyperlink lines.
	/// </summary>
	public bool m_IsFillDummyData=false;

	protected float m_ScrollValue = 0f;
    protected int m_TotalLines = 0;
	protected int m_LastWidth = 0;
	protected int m_LastHeight = 0;

	/// <summary>
	/// Once the list holds this many paragraphs, each Add recycles the oldest entry.
	/// </summary>
	public int m_HistoryMax = 50;
	protected BetterList<Paragraph> m_ParagraphList = new BetterList<Paragraph>();

    protected class Paragraph
    {
        public string text;
        public string[] lines;
    }
	protected override void StartImpl()
    {
        try
        {
            if (m_ChatContent == null)
            {
                m_ChatContent = this.GetComponentInChildren<UILabel>();
            }
            if (m_ScrollBar != null)
            {
                EventDelegate.Add(m_ScrollBar.onChange, OnScrollBar);
            }
            // Throws if no label was assigned or found among the children; the exception is only
            // logged.
            m_ChatContent.overflowMethod = UILabel.Overflow.ClampContent;
            m_ChatContent.pivot = UIWidget.Pivot.TopLeft;
            
            // Starts scrolled to the bottom; the setter ignores this while the label has no font.
            this.scrollValue = 1;
            if (m_IsFillDummyData)
            {
                for (int i = 0; i < 30; i++) Add(string.Format("[url=u#2222][u]{0}aaaa[/u][/url]", i));
            }
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
       
    }

	protected override void UpdateImpl()
    {
        try
        {
            if (isValid)
            {
                // Rewraps only when the label size changes, since wrapping depends on its width
                // and the visible line count on its height.
                if (m_ChatContent.width != m_LastWidth || m_ChatContent.height != m_LastHeight)
                {
                    m_LastWidth = m_ChatContent.width;
                    m_LastHeight = m_ChatContent.height;
                    Rebuild();
                }
            }
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
	}

	public bool isValid
    {
		get
        {
			return m_ChatContent != null && m_ChatContent.ambigiousFont != null;
		}
	}
    protected float lineHeight
    {
		get
        {
			// Line height in pixels is the font size plus the vertical spacing; 20 is used when
			// there is no label.
			if(m_ChatContent != null)
				return m_ChatContent.fontSize + m_ChatContent.spacingY;
			else
				return 20;
		}
	}

	public float scrollValue
    {
		get
        {
			return m_ScrollValue;
		}
		set
        {
			value=Mathf.Clamp01(value);

			// With a scroll bar the value goes through the bar, whose change callback OnScrollBar
			// stores it and redraws; without one it is stored and applied here.
			if(isValid && m_ScrollValue != value)
            {
				if(m_ScrollBar != null)
                {
					m_ScrollBar.value = value;
				}
                else
                {
					m_ScrollValue = value;
					this.UpdateVisibleText();
				}
			}
		}
	}

	protected int scrollHeight
    {
		get
        {
            if (!isValid)
                return 0;
            // Number of lines that cannot be shown at once: 30 lines in a 200-pixel label with
            // 20-pixel lines gives 30 - 10 = 20.
            int showNum = Mathf.FloorToInt(m_ChatContent.height / lineHeight);
            return Mathf.Max(0, m_TotalLines - showNum);
        }
	}

	/// <summary>
	/// Clear all the chat messages and immediately rebuilds the labels.
	/// </summary>

	public void Clear ()
    {
		m_ParagraphList.Clear();
		UpdateVisibleText();
	}

	/// <summary>
	/// Scroll the history by the specified number of lines.
	/// </summary>

	public void OnScroll (float val)
    {
        int height = scrollHeight;
        if (height == 0)
            return;

        // For example, val 1 with lineHeight 20 and 20 scrollable lines moves the value by 20 / 20
        // = 1, so 1 becomes 0; a positive val moves toward the top.
        val *= lineHeight;
        this.scrollValue = m_ScrollValue - val / height;
	}

	/// <summary>
	/// Drag the chat contents with the mouse.
	/// </summary>

	public void OnDrag (Vector2 delta)
    {
        int height = scrollHeight;
        if (height == 0)
            return;

        // Drag distance in pixels becomes lines, then a fraction of the scrollable lines: delta.y
        // 40 with lineHeight 20 and 20 scrollable lines adds 2 / 20 = 0.1.
        float deltaVal = delta.y / lineHeight;
        scrollValue = m_ScrollValue + deltaVal / height;
	}

    void OnScrollBar()
    {
        m_ScrollValue = UIProgressBar.current.value;
        UpdateVisibleText();
    }

    public void Add(string text)
    {
        Add(text, true);
    }
	/// <summary>
	/// Add the specified paragraph to the chat window.
	/// </summary>

	protected void Add (string text, bool updateVisible)
    {
        Paragraph p = null;
        // Below the cap a new Paragraph is made; at the cap the oldest one is removed and reused,
        // so it keeps its old lines until the next Rebuild.
        if (m_ParagraphList.size < m_HistoryMax)
        {
            p = new Paragraph();
        }
        else
        {
            p = m_ParagraphList[0];
            m_ParagraphList.RemoveAt(0);
        }
        p.text = text;
        m_ParagraphList.Add(p);
        if (updateVisible) Rebuild();
	}

	/// <summary>
	/// Rebuilds the chat, wrapping labels as needed and updating the scroll bars if any.
	/// </summary>

	public void Rebuild ()
    {
	    if (!isValid) return;

        m_ChatContent.UpdateNGUIText();
        // A very large rect height keeps NGUIText.WrapText from running out of vertical space, so
        // only the width limits wrapping.
        NGUIText.rectHeight = 1000000;

		m_TotalLines = 0;
		bool valid = true;

		for (int i = 0; i < m_ParagraphList.size; ++i)
        {
			string wrapped;
			Paragraph p = m_ParagraphList.buffer[i];
            // Text containing "<vo=" or "<em=" markup is not wrapped by NGUI; only its own
            // newlines split it.
            if (p.text.Contains("<vo=") || p.text.Contains("<em="))
            {
                p.lines = p.text.Split('\n');
                m_TotalLines += p.lines.Length;
            }
            else if (NGUIText.WrapText(p.text, out wrapped, false, true))
            {
                p.lines = wrapped.Split('\n');
                m_TotalLines += p.lines.Length;
            }
            else
            {
				// If any paragraph fails to wrap, the loop stops and the total below stays zero,
				// so the label is emptied.
				valid=false;
				break;
			}
		}
	
		// Recalculate the total line count
		m_TotalLines = 0;

		if (valid)
        {
			for (int i = 0, imax = m_ParagraphList.size; i < imax; ++i)
            {
				m_TotalLines += m_ParagraphList.buffer[i].lines.Length;
			}
		}
        if (m_ScrollBar != null)
        {
            UIScrollBar uist = m_ScrollBar as UIScrollBar;
            if (uist != null)
                uist.barSize = m_TotalLines != 0 ? 1f - (float)scrollHeight / m_TotalLines : 1f;
        }
		UpdateVisibleText();
	}

	/// <summary>
	/// Update the chat label's contents based on the scroll value and similar information.
	/// </summary>

	protected void UpdateVisibleText ()
    {
        if (!isValid) return;
        if (m_TotalLines == 0)
        {
            m_ChatContent.text = string.Empty;
            return;
        }
        
        int maxLines = Mathf.FloorToInt(m_ChatContent.height / this.lineHeight);
        int scrollHeight = Mathf.Max(0, m_TotalLines - maxLines);
        // The scroll value picks how many leading lines to skip: a value of 1 with 20 scrollable
        // lines skips 20, which leaves the newest lines in view.
        int remove = Mathf.RoundToInt(m_ScrollValue * scrollHeight);
        if (remove < 0) remove = 0;

        int count = 0;
		System.Text.StringBuilder mText=new System.Text.StringBuilder();
        for (int i = 0, imax = m_ParagraphList.size; maxLines > 0 && i < imax; ++i)
        {
			Paragraph para = m_ParagraphList.buffer[i];

			// Paragraphs added with updateVisible false can still hold old or null lines until the
			// next rebuild.
			for (int b = 0, bmax = para.lines.Length; maxLines > 0 && b < bmax; ++b)
            {
				string line = para.lines[b];

				if (remove > 0)
                {
					--remove;
				}
                else
                {
					if (mText.Length > 0) mText.Append("\n");
					mText.Append(line);
					++count;
					--maxLines;
				}
			}
		}
        if (m_ChatEmotionContent != null)
        {
            m_ChatEmotionContent.m_Content = mText.ToString();
            // The line count is passed along so the emotion label knows how many lines its content
            // holds.
            m_ChatEmotionContent.m_MaxLineCount = count;
        }
        else
        {
            m_ChatContent.text = mText.ToString();
        }
	}


	public void OnClickHyperLinker()
	{
		if (m_ChatContent != null)
		{
            // Reads the url under the UI camera's last hit point; nothing happens when the click
            // is not on a link.
            string url = m_ChatContent.GetUrlAtPosition(UICamera.lastHit.point);
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            ChatHelper.ParseHyperLinker(url);
		}
	}
}
