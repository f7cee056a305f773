// Stand-in for the NGUI plug-in (NGUIText): text measuring and wrapping on plain metrics, no font:
// a wide (CJK) character is fontSize wide, any other printed character half of that, a line is
// fontSize + spacingY high. Colour and url tags ([ff0000], [-], [url=..], [/url], [b]...) print nothing.
using System.Text;
using UnityEngine;

public static class NGUIText
{
    public static int fontSize = 16;
    public static float fontScale = 1f;
    public static float pixelDensity = 1f;
    public static int spacingX = 0;
    public static int spacingY = 0;
    public static int maxLines = 0;
    public static int lineWidth = 0;
    public static int lineHeight = 0;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static bool encoding = true;
    public static float finalLineHeight = 0f;

    public static void Update()
    {
        finalLineHeight = (fontSize + spacingY) * fontScale;
    }

    public static float GetGlyphWidth(char ch)
    {
        float w = (ch >= 0x2E80) ? fontSize : fontSize * 0.5f;
        return (w + spacingX) * fontScale;
    }

    // Length of the tag at text[index] ([rrggbb], [rrggbbaa], [-], [b], [/b], [i], [/i], [u], [/u],
    // [s], [/s], [sub], [/sub], [sup], [/sup], [url=..], [/url], [c], [/c]), or 0 when none starts there.
    public static int ParseSymbol(string text, int index)
    {
        if (index + 2 >= text.Length || text[index] != '[') return 0;
        int close = text.IndexOf(']', index);
        if (close < 0) return 0;
        string inner = text.Substring(index + 1, close - index - 1);
        switch (inner)
        {
            case "-":
            case "b":
            case "/b":
            case "i":
            case "/i":
            case "u":
            case "/u":
            case "s":
            case "/s":
            case "c":
            case "/c":
            case "sub":
            case "/sub":
            case "sup":
            case "/sup":
            case "/url":
                return close - index + 1;
        }
        if (inner.StartsWith("url=")) return close - index + 1;
        if (inner.Length == 6 || inner.Length == 8)
        {
            for (int i = 0; i < inner.Length; ++i)
            {
                if (System.Uri.IsHexDigit(inner[i]) == false) return 0;
            }
            return close - index + 1;
        }
        return 0;
    }

    public static string StripSymbols(string text)
    {
        if (text != null)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; )
            {
                int len = encoding ? ParseSymbol(text, i) : 0;
                if (len > 0)
                {
                    i += len;
                    continue;
                }
                sb.Append(text[i]);
                ++i;
            }
            text = sb.ToString();
        }
        return text;
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        Vector2 v = Vector2.zero;
        if (!string.IsNullOrEmpty(text))
        {
            Update();
            float x = 0f;
            float maxX = 0f;
            int lines = 1;
            for (int i = 0; i < text.Length; )
            {
                int len = encoding ? ParseSymbol(text, i) : 0;
                if (len > 0)
                {
                    i += len;
                    continue;
                }
                char ch = text[i];
                ++i;
                if (ch == '\n')
                {
                    if (x > maxX) maxX = x;
                    x = 0f;
                    ++lines;
                    continue;
                }
                if (ch < ' ') continue;
                x += GetGlyphWidth(ch);
            }
            if (x > maxX) maxX = x;
            v.x = maxX;
            v.y = lines * finalLineHeight;
        }
        return v;
    }

    public static bool WrapText(string text, out string finalText)
    {
        return WrapText(text, out finalText, false, false);
    }

    // Breaks the text into lines no wider than rectWidth; returns false when the lines that fit in
    // rectHeight (and maxLines) don't take the whole text, and finalText then holds what fits.
    public static bool WrapText(string text, out string finalText, bool keepCharCount, bool wrapLineColors)
    {
        // keepCharCount and wrapLineColors, which NGUI reads, are ignored here: a break at a space
        // always turns that space into the newline, a break inside a word inserts one, and colour
        // tags are copied as they stand.
        if (string.IsNullOrEmpty(text))
        {
            finalText = "";
            return true;
        }
        Update();
        int maxLineCount = (finalLineHeight > 0f) ? Mathf.FloorToInt(rectHeight / finalLineHeight) : 1000000;
        if (maxLines > 0 && maxLines < maxLineCount) maxLineCount = maxLines;
        if (maxLineCount < 1)
        {
            finalText = "";
            return false;
        }
        StringBuilder sb = new StringBuilder(text.Length + 8);
        int lineCount = 1;
        float x = 0f;
        int lastSpace = -1;
        float widthAtSpace = 0f;
        bool fits = true;
        for (int i = 0; i < text.Length; )
        {
            int len = encoding ? ParseSymbol(text, i) : 0;
            if (len > 0)
            {
                sb.Append(text, i, len);
                i += len;
                continue;
            }
            char ch = text[i];
            if (ch == '\n')
            {
                if (lineCount == maxLineCount)
                {
                    fits = false;
                    break;
                }
                sb.Append(ch);
                ++lineCount;
                x = 0f;
                lastSpace = -1;
                ++i;
                continue;
            }
            float w = (ch < ' ') ? 0f : GetGlyphWidth(ch);
            if (x + w > rectWidth && x > 0f)
            {
                if (lineCount == maxLineCount)
                {
                    fits = false;
                    break;
                }
                ++lineCount;
                if (lastSpace >= 0 && ch != ' ')
                {
                    // Break at the last space of the line: the space becomes the line break.
                    sb[lastSpace] = '\n';
                    x -= widthAtSpace;
                }
                else
                {
                    if (ch == ' ')
                    {
                        sb.Append('\n');
                        x = 0f;
                        lastSpace = -1;
                        ++i;
                        continue;
                    }
                    sb.Append('\n');
                    x = 0f;
                }
                lastSpace = -1;
            }
            if (ch == ' ')
            {
                lastSpace = sb.Length;
                widthAtSpace = x + w;
            }
            sb.Append(ch);
            x += w;
            ++i;
        }
        finalText = sb.ToString();
        return fits;
    }
}
