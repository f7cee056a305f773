// Stand-in for the NGUI plug-in (UILabel): a text widget that keeps its text and settings, wraps and
// measures with NGUIText's plain metrics and finds [url=..] links under a point. Nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    public enum Effect
    {
        None,
        Shadow,
        Outline,
    }

    protected string mText = "";
    protected int mFontSize = 16;
    protected Overflow mOverflow = Overflow.ShrinkContent;
    protected bool mApplyGradient = false;
    protected int mSpacingX = 0;
    protected int mSpacingY = 0;
    protected int mMaxLineCount = 0;
    protected bool mEncoding = true;
    protected Effect mEffectStyle = Effect.None;
    protected Color mEffectColor = Color.black;

    public Object ambigiousFont;

    public string text
    {
        get { return mText; }
        set
        {
            if (value == null) value = "";
            if (mText != value)
            {
                mText = value;
                MarkAsChanged();
            }
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            value = Mathf.Clamp(value, 0, 256);
            if (mFontSize != value)
            {
                mFontSize = value;
                MarkAsChanged();
            }
        }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set
        {
            if (mOverflow != value)
            {
                mOverflow = value;
                MarkAsChanged();
            }
        }
    }

    public bool applyGradient
    {
        get { return mApplyGradient; }
        set { mApplyGradient = value; MarkAsChanged(); }
    }

    public int spacingX
    {
        get { return mSpacingX; }
        set { mSpacingX = value; MarkAsChanged(); }
    }

    public int spacingY
    {
        get { return mSpacingY; }
        set { mSpacingY = value; MarkAsChanged(); }
    }

    public int maxLineCount
    {
        get { return mMaxLineCount; }
        set { mMaxLineCount = value; MarkAsChanged(); }
    }

    public bool supportEncoding
    {
        get { return mEncoding; }
        set { mEncoding = value; MarkAsChanged(); }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; MarkAsChanged(); }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; MarkAsChanged(); }
    }

    // The text as it is laid out: wrapped to the label's rectangle.
    public string processedText
    {
        get
        {
            // Each read wraps again at the set font size with a scale of 1. NGUI's UILabel caches
            // the processed text and, with ShrinkContent, lowers the printed size until the text
            // fits, and with ResizeFreely or ResizeHeight resizes the widget to the text. This
            // stub does neither, so mWidth and mHeight never follow the text here.
            UpdateNGUIText();
            string wrapped;
            NGUIText.WrapText(mText, out wrapped, true, false);
            return wrapped;
        }
    }

    public Vector2 printedSize
    {
        get
        {
            UpdateNGUIText();
            return NGUIText.CalculatePrintedSize(processedText);
        }
    }

    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.fontScale = 1f;
        NGUIText.spacingX = mSpacingX;
        NGUIText.spacingY = mSpacingY;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.encoding = mEncoding;
        NGUIText.rectWidth = (mOverflow == Overflow.ResizeFreely) ? 1000000 : mWidth;
        NGUIText.rectHeight = (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ? 1000000 : mHeight;
        NGUIText.Update();
    }

    public bool Wrap(string text, out string final)
    {
        return Wrap(text, out final, 1000000);
    }

    public bool Wrap(string text, out string final, int height)
    {
        return Wrap(text, out final, height, false);
    }

    public bool Wrap(string text, out string final, int height, bool wrapLineColors)
    {
        UpdateNGUIText();
        NGUIText.rectHeight = height;
        return NGUIText.WrapText(text, out final, false, wrapLineColors);
    }

    // Index into processedText of the printed character under a point in the label's own space, or -1.
    public int GetCharacterIndexAtPosition(Vector2 localPos)
    {
        string s = processedText;
        if (string.IsNullOrEmpty(s)) return -1;
        UpdateNGUIText();
        Vector2 offset = pivotOffset;
        float left = -offset.x * mWidth;
        float top = -offset.y * mHeight + mHeight;
        float x = left;
        float y = top;
        for (int i = 0; i < s.Length; )
        {
            int len = mEncoding ? NGUIText.ParseSymbol(s, i) : 0;
            if (len > 0)
            {
                i += len;
                continue;
            }
            char ch = s[i];
            if (ch == '\n')
            {
                x = left;
                y -= NGUIText.finalLineHeight;
                ++i;
                continue;
            }
            float w = (ch < ' ') ? 0f : NGUIText.GetGlyphWidth(ch);
            if (localPos.x >= x && localPos.x < x + w && localPos.y <= y && localPos.y > y - NGUIText.finalLineHeight)
            {
                return i;
            }
            x += w;
            ++i;
        }
        return -1;
    }

    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Vector3 local = cachedTransform.InverseTransformPoint(worldPos);
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(new Vector2(local.x, local.y)));
    }

    public string GetUrlAtPosition(Vector2 localPos)
    {
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(localPos));
    }

    public string GetUrlAtCharacterIndex(int characterIndex)
    {
        string s = processedText;
        if (characterIndex != -1 && characterIndex < s.Length - 6)
        {
            int linkStart;
            if (s[characterIndex] == '[' && s[characterIndex + 1] == 'u' && s[characterIndex + 2] == 'r' &&
                s[characterIndex + 3] == 'l' && s[characterIndex + 4] == '=')
            {
                linkStart = characterIndex;
            }
            else
            {
                linkStart = s.LastIndexOf("[url=", characterIndex);
            }
            if (linkStart == -1) return null;
            linkStart += 5;
            int linkEnd = s.IndexOf("]", linkStart);
            if (linkEnd == -1) return null;
            int urlEnd = s.IndexOf("[/url]", linkEnd);
            if (urlEnd == -1 || characterIndex <= urlEnd)
            {
                return s.Substring(linkStart, linkEnd - linkStart);
            }
        }
        return null;
    }
}
