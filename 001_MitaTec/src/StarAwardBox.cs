/*
 * Shows one chapter star-reward chest, identified by chapter and order id. InitBox turns two flags
 * into a CanAward state, which SetBoxValue draws as sprites, colors, glow and grey. InitBox also
 * shows the needed star count from config. OnClick reads the same config and opens TaskAward with
 * the reward lists and the current state.
 */
using MitaTec;
using UnityEngine;
using System.Collections.Generic;

public class StarAwardBox : UIBase {
	private int m_chapterId = 0;
	private int m_orderId = 0;
	private CanAward m_canAward = CanAward.unHas;
	public UISprite boxSprite;
	public GameObject m_lightRound;
	public UISprite m_star;
	public UILabel m_starsNums;
	public Color colorNomal;
	public Color colorGred;

	public void InitBox(bool canAwardBtn, bool hasAwardBtn, int chapterId, int orderId) {
		this.m_chapterId = chapterId;
		this.m_orderId = orderId;
		// Without canAwardBtn the state is unHas whatever hasAwardBtn says. With it, hasAwardBtn
		// chooses Has or canHas.
		if (!canAwardBtn) {
			m_canAward = CanAward.unHas;
		}
		else {
			if (hasAwardBtn) {
				m_canAward = CanAward.Has;
			}
			else {
				m_canAward = CanAward.canHas;
			}
		}
		SetBoxValue(m_canAward);
		ChapterStarsAward cw = ChapterStarsAwardProvider.Instance.GetStarsAwardConfig(m_chapterId, m_orderId);
		if (cw == null) {
			return;
		}
		// A missing config leaves the star label unchanged, but the chest is still drawn.
		this.m_starsNums.text = cw.NeedStars.ToString();
	}

	void SetBoxValue(CanAward canAward) {
		// Returns without drawing anything when boxSprite has no UIWidget.
		UIWidget uiw = boxSprite.GetComponent<UIWidget>();
		if (uiw == null) {
			return;
		}
		switch (canAward) {
			case CanAward.Has://已领取
				boxSprite.spriteName = "vip_baoxiang_kai";
				m_star.spriteName = "da-xing-xing1";
				m_starsNums.color = colorNomal;
				NGUITools.SetActive(m_lightRound, false);
				// Grey is toggled only when it differs from the wanted state.
				if (uiw.IsGray()) { 
					uiw.SetGray(false); 
				}
				break;
			case CanAward.unHas://未领取
				m_star.spriteName = "da-xing-xing2";
				m_starsNums.color = colorGred;
				NGUITools.SetActive(m_lightRound, false);
				boxSprite.spriteName = "vip_baoxiang";
				if (!uiw.IsGray()) { 
					uiw.SetGray(true); 
				}
				break;
			case CanAward.canHas://可领奖
				m_star.spriteName = "da-xing-xing1";
				m_starsNums.color = colorNomal;
				NGUITools.SetActive(m_lightRound, true);
				boxSprite.spriteName = "vip_baoxiang_man";
				if (uiw.IsGray()) { 
					uiw.SetGray(false); 
				}
				break;
		}
	}

	public void OnClick() {
		ChapterStarsAward cw = ChapterStarsAwardProvider.Instance.GetStarsAwardConfig(m_chapterId, m_orderId);
		if (cw == null) {
			return;
		}
		UIManager.Instance.ShowWindowByName("TaskAward");
		GameObject windowObj = UIManager.Instance.GetWindowGoByName("TaskAward");
		if (windowObj != null) {
			TaskAward taskAward = windowObj.GetComponent<TaskAward>();
			if (taskAward != null) {
				List<int> itemIds = new List<int>();
				List<int> itemCounts = new List<int>();
				// Copies the first AwardItemCount entries from the id and count lists.
				for (int i = 0; i < cw.AwardItemCount; i++) {
					itemIds.Add(cw.ItemIdList[i]);
					itemCounts.Add(cw.ItemNumList[i]);
				}
				taskAward.SetAwardStarAward(itemIds,itemCounts,this.m_canAward,m_chapterId,m_orderId);
			}
		}
	}
}
