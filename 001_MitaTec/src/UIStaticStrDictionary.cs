/*
 * At Awake, replaces the attached UILabel's text with the Dict entry for strKey, and logs any
 * exception instead of throwing.
 */
using UnityEngine;
using System;

/// <summary>
/// 由于比较多的UI从Excel里面取得不到字符串，所以在代码里写死，导致要使用字符串字典的时候不能
/// 统一使用SetAllLableTextTool,做这个类来协助一下UILabel使用静态字符串字典
/// </summary>

public class UIStaticStrDictionary : MonoBehaviour
{
	public string strKey;
    /// <summary>
    /// 设置初始化
    /// </summary>
    void Awake()
    {
        try
        {
            UILabel label = this.GetComponent<UILabel>();
            if (null != label && null != strKey && !string.IsNullOrEmpty(strKey))
            {
                // "[\\n]" is replaced before "\\n"; in the reverse order, the brackets would be
                // left around the line break.
                label.text = Dict.Get(strKey.Trim('\n').Trim('\r')).Replace("[\\n]", "\n").Replace("\\n", "\n");
            }
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
