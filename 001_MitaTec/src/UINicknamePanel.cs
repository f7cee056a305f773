/*
 * Runs a character nameplate: a coloured name, a title shown as text or icon with an optional
 * effect, and a VIP medal placed beside the name. StartImpl gives the model's skinned renderer a
 * UINicknameMgr, so the plate follows the model's visibility. SetNameAndStyle sets the name,
 * caches its printed width once, then applies the title and the medal. The medal position depends
 * on that cached width, which ChangeSelfNickname recomputes for a new name.
 */
using UnityEngine;
using System;
using MitaTec;

public class UINicknamePanel : UIBase
{
	public UILabel lblName;             //人物昵称
	public UILabel lblTitle;            //人物称号 - 文字样式
	public UISprite spTitle;            //人物称号 - 图标样式
	public UISprite spMedal;            //人物VIP等级

    private GameObject m_TitleEffect;
    private Vector2 m_NicknameSize = Vector2.zero;

	protected override void StartImpl()
	{
		// The grandparent transform is searched for the character model's renderer.
		if (null != transform && null != transform.parent && null != transform.parent.parent )
		{
			SkinnedMeshRenderer skinned = transform.parent.parent.GetComponentInChildren<SkinnedMeshRenderer>();
			if(null != skinned)
			{
                UINicknameMgr nicknameMgr = skinned.GetComponent<UINicknameMgr>();
                // Only a newly added manager gets this plate; an existing manager keeps whatever
                // object it already holds.
                if (null == nicknameMgr)
                {
                    nicknameMgr = skinned.gameObject.AddComponent<UINicknameMgr>();
                    if (null != nicknameMgr)
                    {
                        nicknameMgr.SetNicknameObj(gameObject);
                    }
                }
			}
        }
    }

    // 设置角色名字以及样式
    public void SetNameAndStyle(string name, Color color, int titleId = -1, int medalId = -1)
    {
        if (null != lblName)
        {
            lblName.text = name;
            lblName.color = color;
        }

        // The width is measured only while still zero, so later calls with a different name keep
        // the first width. ChangeSelfNickname is what refreshes it.
        if(m_NicknameSize == Vector2.zero)
        {
             m_NicknameSize = NGUIText.CalculatePrintedSize(name);
        }

        SetPlayerTitle(titleId);

        // 设置VIP等级
        SetVipMedal(medalId);
    }

    // 设置VIP等级
    private void SetVipMedal(int medalId)
    {
        // The sprite name pads the id to two digits, so medal 5 becomes "v05".
        string iconName = "v{0:d2}";
        VipMedalConfig vmc = VipMedalConfigProvider.Instance.GetVipMedalConfig(medalId);
        // The medal is hidden when no config exists for the id.
        if (null != vmc)
        {
            NGUIUtils.SetWidgetVisible(spMedal, true);
            NGUIUtils.SetSpriteName(spMedal, String.Format(iconName, medalId));
        }
        else
        {
            NGUIUtils.SetWidgetVisible(spMedal, false);
        }
        UpdateMedalPos();
    }

    // 更新勋章位置
    // 这个是为了在名字后面显示徽章
    private void UpdateMedalPos()
    {
        // Without name text the medal keeps its current position.
        if (null == lblName || String.IsNullOrEmpty(lblName.text)) return;

        Vector2 nickNamesize = Vector2.zero;
        if (Vector2.zero != m_NicknameSize)
        {
            nickNamesize = m_NicknameSize;
        }
        else
        {
            nickNamesize = NGUIText.CalculatePrintedSize(lblName.text);
        }
        if (null != spMedal)
        {
            // The medal's centre sits half the name width plus half the medal width to the left.
            // For example, a name 100 wide and a medal 20 wide at scale 1 give x = -50 - 10 = -60;
            // y is kept and z is zeroed.
            float x = -nickNamesize.x / 2 * this.lblName.transform.localScale.x -
                spMedal.width / 2 * spMedal.transform.localScale.x;
            float y = spMedal.transform.localPosition.y;
            spMedal.transform.localPosition = new Vector3(x, y, 0);
        }
    }

    // 设置称号
    private void SetPlayerTitle(int titleId)
    {
        // When no config is found, both title widgets are hidden and any effect is destroyed.
        TitleContentConfig tmConfig = TitleContentConfigProvider.Instance.GetTitleContentConfig(titleId);
        if (null != tmConfig)
        {
            if (!String.IsNullOrEmpty(tmConfig.Effect))
            {
                GameObject effect = ResourceSystem.GetSharedResource(tmConfig.Effect) as GameObject;
                if (null != effect)
                {
                    // The previous effect is destroyed first, so at most one title effect hangs
                    // under the plate.
                    if (null != m_TitleEffect)
                    {
                        GameObject.Destroy(m_TitleEffect);
                    }
                    m_TitleEffect = NGUITools.AddChild(this.gameObject, effect);
                }
            }
            else
            {
                // An empty effect name removes any existing effect.
                NGUITools.Destroy(m_TitleEffect);
            }

            // Without an icon the title is text, wrapped by TitleStyle with the translated name as
            // {0} when a style exists. Otherwise the icon sprite is shown. The effect moves onto
            // whichever widget is visible.
            if (String.IsNullOrEmpty(tmConfig.Icon))
            {
                NGUIUtils.SetWidgetVisible(spTitle, false);
                if (String.IsNullOrEmpty(tmConfig.TitleStyle))
                {
                    NGUIUtils.SetLabelText(lblTitle, Dict.Get(tmConfig.Name));
                }
                else
                {
                    NGUIUtils.SetLabelText(lblTitle, String.Format(tmConfig.TitleStyle, Dict.Get(tmConfig.Name)));
                }
                NGUIUtils.SetWidgetVisible(lblTitle, true);
                if (null != m_TitleEffect && null != lblTitle)
                {
                    m_TitleEffect.transform.position = lblTitle.transform.position;
                }
            }
            else
            {
                NGUIUtils.SetWidgetVisible(spTitle, true);
                NGUIUtils.SetSpriteName(spTitle, tmConfig.Icon);
                NGUIUtils.SetWidgetVisible(lblTitle, false);
                if (null != m_TitleEffect && null != spTitle)
                {
                    m_TitleEffect.transform.position = spTitle.transform.position;
                }
            }
        }
        else
        {
            //设置为无称号
            NGUIUtils.SetWidgetVisible(spTitle, false);
            NGUIUtils.SetWidgetVisible(lblTitle, false);
            NGUITools.Destroy(m_TitleEffect);
        }
    }

    // 显示角色称号
    internal void HandlePlayerSelfTitle()
    {
        // With no role or title state, the title widgets are hidden but an existing effect is left
        // in place.
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role && null != role.TitleStateInfo)
        {
            int titleId = role.TitleStateInfo.GetActiveTitleId();
            SetPlayerTitle(titleId);
        }
        else
        {
            NGUIUtils.SetWidgetVisible(spTitle, false);
            NGUIUtils.SetWidgetVisible(lblTitle, false);
        }
    }

    internal void HandlePlayerVipMedal()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // With no current role, the medal stays as it is.
        if (null != role)
        {
            SetVipMedal(role.VipMedalId);
        }
    }

    /// <summary>
    /// 重新设置自己的昵称
    /// </summary>
    /// <param name="nickName"></param>
    internal void ChangeSelfNickname(string nickName)
    {
        NGUIUtils.SetLabelText(lblName, nickName);
        m_NicknameSize = NGUIText.CalculatePrintedSize(nickName);
        UpdateMedalPos();
    }
}
