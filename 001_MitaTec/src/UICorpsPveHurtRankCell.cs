/*
 * Renders one row of a damage ranking with the name, level, hero portrait, rank badge, background
 * sprite and a damage bar scaled against the top damage. A null entry switches the row to its
 * empty look and stops there. Ranks 1 to 3 get a cup and their own backgrounds, ranks from 4 up
 * get a number with a suffix, and -1 gets the unranked text. The own-row background applies only
 * when isMyself is true and the entry belongs to the current role.
 */
using UnityEngine;
using MitaTec;
using System;

public class UICorpsPveHurtRankCell : UIBase
{
    public UILabel playerName;
    public UILabel playerLevel;
    public UISprite heroHead;

    public UILabel lblProgress;
    public UIProgressBar progress;

    public UISprite cup;
    public UILabel number;
    public UILabel unRank;
 
    public GameObject sprite1;
    public GameObject sprite2;

    public void InitItemInfo(MemberBattleInfo info, int rank, long topDamage, bool isMyself = false)
    {
        // For a null entry, sprite2 replaces sprite1 and the plain background is set; labels,
        // portrait and bar keep whatever they showed before.
        if (info == null)
        {
            if (sprite1 != null && sprite2 != null)
            {
                NGUITools.SetActive(sprite1, false);
                NGUITools.SetActive(sprite2, true);
            }
            this.GetComponent<UISprite>().spriteName = "bg-paihang04";
            return;
        }

        if (sprite1 != null && sprite2 != null)
        {
            NGUITools.SetActive(sprite2, false);
            NGUITools.SetActive(sprite1, true);
        }

        RoleInfo theRole = LobbyClient.Instance.CurrentRole;

        if (this.playerName != null)
        {
            this.playerName.text = info.Name;
        }

        if (this.playerLevel != null)
        {
            this.playerLevel.text = "Lv." + info.Level;
        }

        // Cleared first so that a reused row drops unranked text left by an earlier -1 call.
        unRank.text = string.Empty;

        // Every rank below 4 lands here, but only 1, 2, 3 and -1 have cases; rank 0 or other
        // negatives change no badge, number or background.
        if (rank < 4)
        {
            switch (rank)
            {
                case 1:
                    cup.spriteName = "no1";
                    this.number.text = "NODA";
                    NGUITools.SetActive(cup.gameObject, true);
                    this.GetComponent<UISprite>().spriteName = "bg-paihang01";
                    break;
                case 2:
                    cup.spriteName = "no2";
                    this.number.text = "NODB";
                    NGUITools.SetActive(cup.gameObject, true);
                    this.GetComponent<UISprite>().spriteName = "bg-paihang02";
                    break;
                case 3:
                    cup.spriteName = "no3";
                    this.number.text = "NODC";
                    NGUITools.SetActive(cup.gameObject, true);
                    this.GetComponent<UISprite>().spriteName = "bg-paihang03";
                    break;
                case -1:
                    this.number.text = string.Empty;
                    unRank.text = "未排名";
                    NGUITools.SetActive(unRank.gameObject, true);
                    NGUITools.SetActive(cup.gameObject, false);
                    break;
            }
        }
        else
        {
            // From rank 4 upward, for example rank 7, the number and fixed suffix are shown with
            // no cup and the plain background.
            this.number.text = rank + "ETH";
            NGUITools.SetActive(cup.gameObject, false);
            this.GetComponent<UISprite>().spriteName = "bg-paihang04";
        }
        PlayerConfig playerConfig;
        if (this.heroHead != null)
        {
            playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(info.HeroId);
            this.heroHead.spriteName = playerConfig.m_PortraitForCell;
        }

        // Overrides the rank background set above only when the caller asks for it, so the same
        // player's row inside the grid keeps its rank look.
        if (info.Guid == theRole.Guid)
        {
            if (isMyself)
            {
                this.GetComponent<UISprite>().spriteName = "backgroud2";
            }
        }

        if (lblProgress != null)
        {
            lblProgress.text = info.Damage.ToString();
        }
        if (progress != null)
        {
            // Fraction of the top damage, so 5000 out of 20000 gives 0.25; a zero or negative top
            // damage gives an empty bar instead of a division.
            progress.value = topDamage > 0 ? info.Damage / (float)topDamage : 0;
        }
    }

}
