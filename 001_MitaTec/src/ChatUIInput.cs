/*
 * Keeps an input field and a UIEmotionLabel in step: typed text is copied into the label's
 * m_Content only while the field is not being edited, and on deselect the text is cleaned by
 * AdjustInputTxt before being written back to both. Every handler does nothing unless both
 * references are set.
 */
using UnityEngine;
using MitaTec;
using MitaTec.Network;

public class ChatUIInput : MonoBehaviour
{
    public UIInput m_UIInput;
    public UIEmotionLabel m_UIEmotionLabel;
    
    public void OnInputPreChange()
    {
        if (m_UIInput != null && m_UIEmotionLabel != null)
        {
            string str = m_UIInput.value;
            // The check is at or above the limit, so the tip appears as soon as the text has
            // reached characterLimit, not only when it goes past it.
            if(str.Length >= m_UIInput.characterLimit)
            {
                ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_OUTOFINPUT);
                
            }
        }
    }
    
    public void OnInputChange()
    {
        if (m_UIInput != null && m_UIEmotionLabel != null)
        {
            string str = m_UIInput.value;
            // While the field is selected the label is left alone; it catches up when
            // OnInputDeselect runs.
            if (!m_UIInput.isSelected)
            {
                m_UIEmotionLabel.Reset();
                m_UIEmotionLabel.m_Content = str;
            }
        }
    }
    
    
	public void OnInputDeselect()
    {
        if(m_UIInput != null && m_UIEmotionLabel != null)
        {
            // The cleaned text goes to the label and also back into the field, so the removed
            // markers are gone from both.
            string str = AdjustInputTxt(m_UIInput.value);
            m_UIEmotionLabel.Reset();
            m_UIEmotionLabel.m_Content = str;
            m_UIInput.value = str;
        }
    }
    
    public void OnInputSelect()
    {
        if (m_UIInput != null && m_UIEmotionLabel != null)
        {
            string str = m_UIInput.value;
            m_UIEmotionLabel.Reset();
            m_UIInput.value = str;
        }
    }
    
    /// <summary>
    /// Each pass removes the first "/ue" together with the three characters after it, six in all,
    /// and repeats until none is left or the first one starts inside the last five characters. For
    /// example, "ab/ue123cd" has pos 2, and 2 is at most 10-6=4, so the result is "ab"+"cd" =
    /// "abcd". Null or empty text is returned unchanged.
    /// </summary>
    public string AdjustInputTxt(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        while(true)
        {
            //去掉输入框中的“/ue”，会引起乱码
            int pos = text.IndexOf("/ue");
            
            if (pos >= 0 && pos <= text.Length - 6)
            {
                string leftstr = text.Substring(0, pos);
                string rightstr = string.Empty;
                // When the six removed characters end exactly at the end of the text, rightstr
                // stays empty, so "ab/ue123" becomes "ab".
                if (pos < text.Length - 6)
                {
                    rightstr  = text.Substring(pos + 6);
                }
                text = leftstr + rightstr;
            }
            else
            {
                break;
            }
        }
        return text;
    }
}
