/*
 * Shows a rule description window. One UpdateData overload picks a dictionary text by scene and
 * turns literal "\n" sequences into real line breaks. The other overload shows a given string
 * unchanged. OnClickClose hides the window by its name.
 */
using System;
using MitaTec;
using UnityEngine;

public class TrialRuleIntro : UIBase
{
    public UILabel lblDescribe;


    /// <summary>
    /// Left empty so that no start or per-frame work runs for this window.
    /// </summary>
    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {

    }

	/// <summary>
	/// For scenes not listed here, the label keeps whatever text it had before.
	/// </summary>
	internal void UpdateData(MatchSceneEnum sceneEnum) 
    {
        if (lblDescribe != null)
        {
            switch (sceneEnum)
            {
                case MatchSceneEnum.YuWen_silian:
                    // The dictionary text stores line breaks as backslash-n pairs, so they are
                    // replaced to make the label wrap.
                    lblDescribe.text = Dict.Get("StrDictionary_String_415").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.DaChen_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_448").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.Ugly_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_661").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.Wubian_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_645").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.Fast_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_647").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.Break_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_652").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.Bupai_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_660").Replace("\\n", "\n");
                    break;
                case MatchSceneEnum.Blood_silian:
                    lblDescribe.text = Dict.Get("StrDictionary_String_1042").Replace("\\n", "\n");
                    break;
            }
        }
	}

    /// <summary>
    /// The caller's text is shown as given, without the newline conversion.
    /// </summary>
    internal void UpdateData(string value)
    {
        if (lblDescribe != null)
        {
            lblDescribe.text = value;
        }
    }
	
	public void OnClickClose()
    {
        // The name must match the one this window is registered under, or nothing is hidden.
        UIManager.Instance.HideWindowByName("TrialRuleIntro");
	}
}
