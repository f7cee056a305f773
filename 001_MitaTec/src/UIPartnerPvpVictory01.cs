/*
 * Shows the result of the current role's latest arena challenge. When the window wakes, it sorts
 * the role's challenge history by end time and reads the newest entry. It then works out the rank
 * change from both sides' ranks and writes each side's portrait, name, resulting rank and signed
 * change into myInfo and otherInfo.
 */
using UnityEngine;
using MitaTec;
using System;

public class UIPartnerPvpVictory01 : UIBase
{
    /// <summary>
    /// Root of the current role's side; it needs a UISprite and the children info/name,
    /// info/ranking_number_total and info/ranking_number. otherInfo has the same layout for the
    /// opponent.
    /// </summary>
    public GameObject myInfo;

    public GameObject otherInfo;

    /// <summary>
    /// Colour of the "+" change on the current role's side; loseColor colours the "-" change on the
    /// opponent's side.
    /// </summary>
    public Color winColor;

    public Color loseColor;

    protected override void AwakeImpl()
    {
        try {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            // The shared list is sorted in place, so index 0 below is the entry with the greatest
            // ChallengeEndTime.
            roleInfo.ArenaStateInfo.ChallengeHistory.Sort(ChallengeSort);
            if (roleInfo.ArenaStateInfo.ChallengeHistory.Count <= 0) {
                // With no history there is nothing to show, so the window closes itself.
                UIManager.Instance.HideWindowByName("PartnerPvpVictory01");
                return;
            }

            ChallengeInfo info = roleInfo.ArenaStateInfo.ChallengeHistory[0];
            InitPanel(info);
        }
        catch (System.Exception ex) {
            // Any exception is logged and swallowed, and the panel keeps whatever was set before
            // it.
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", new object[] { ex.Message, ex.StackTrace });
        }
    }
    private void InitPanel(ChallengeInfo info)
    {
        if (info == null) {
            return;
        }

        // Stands in for a side whose rank is not positive; when config 1 exists, it becomes
        // MaxRank + 1, one past the last ranked place.
        int maxRank = 8000;
        ArenaBaseConfig arenaConfig = ArenaBaseConfigProvider.Instance.GetArenaBaseConfig(1);
        if (arenaConfig != null) {
            maxRank = arenaConfig.MaxRank + 1;
        }
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        // The split only tests which side holds the role's Guid, so winInfo is always the current
        // role's entry and loseInfo the opponent's, whatever the outcome.
        var loseInfo = (info.Target.Guid != roleInfo.Guid) ? info.Target : info.Challenger;
        var winInfo = (info.Target.Guid != roleInfo.Guid) ? info.Challenger : info.Target;
        ChallengeEntityInfo other;

        int win = 0;
        bool isWinner = false;
        if (roleInfo.Guid == info.Challenger.Guid) {
            other = info.Target;
            if (info.IsChallengerSuccess) {
                isWinner = true;
                if (info.Target.Rank < 0) {
                    win = 0;
                }
                else if (info.Challenger.Rank == -1 && info.Target.Rank > 0) {
                    // An unranked challenger taking a ranked place gains the distance from
                    // maxRank; for example, maxRank 8001 and target 100 give 7901.
                    win = maxRank - info.Target.Rank;
                }
                else if (info.Challenger.Rank - info.Target.Rank < 0) {
                    win = 0;
                }
                else {
                    // For example, challenger 50 beating target 30 gives 20.
                    win = info.Challenger.Rank - info.Target.Rank;
                }
            }
            else {//没赢分数为为0
                win = 0;
                isWinner = false;
            }
        }
        else {
            other = info.Challenger;
            if (info.IsChallengerSuccess) {
                isWinner = false;
                if (info.Target.Rank == -1) {
                    win = 0;
                }
                else if (info.Challenger.Rank == -1) {
                    // If an unranked challenger beats the role, the amount is the role's rank plus
                    // one; for example, rank 30 gives 31.
                    win = info.Target.Rank + 1;
                }
                else if (info.Target.Rank - info.Challenger.Rank > 0) {
                    win = 0;
                }
                else {
                    win = info.Challenger.Rank - info.Target.Rank;
                }
            }
            else {//没赢分数为0
                win = 0;
                isWinner = true;
            }
        }
        // A non-positive rank on the role's side counts as maxRank. For example, if challenger 50
        // beats 30, the role shows 50 - 20 = 30 and the opponent 30 + 20 = 50.
        int otherRank = (winInfo.Rank <= 0) ? maxRank : winInfo.Rank ;
        SetInfo(true, winInfo.HeroId, winInfo.NickName, otherRank - win, win);
        SetInfo(false, loseInfo.HeroId, loseInfo.NickName, loseInfo.Rank + win, win);
    }

    private int ChallengeSort(ChallengeInfo info1, ChallengeInfo info2)
    {
        // Returns 1 when info1 ended earlier, so later end times sort first.
        if (info1.ChallengeEndTime < info2.ChallengeEndTime) {
            return 1;
        } else if (info1.ChallengeEndTime > info2.ChallengeEndTime) {
            return -1;
        }
        return 0;
    }

    private void SetInfo(bool isMy, int heroId, string namep, int rankTotal, int rangChange)
    {
        GameObject info = null;
        if (isMy) {
            info = myInfo;
        }
        else {
            info = otherInfo;
        }
        // Each lookup below stops the method at the first missing piece, and the fields after it
        // stay unchanged.
        UISprite spHead = info.GetComponent<UISprite>();
        if (spHead == null) {
            return;
        }
        PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (config == null) {
            return;
        }
        spHead.spriteName = config.m_Portrait;
        Transform tfName = info.transform.Find("info/name");
        if (tfName == null) {
            return;
        }
        UILabel label = tfName.GetComponent<UILabel>();
        if (label == null) {
            return;
        }
        label.text = namep;
        tfName = info.transform.Find("info/ranking_number_total");
        if (tfName == null) {
            return;
        }
        label = tfName.GetComponent<UILabel>();
        if (label == null) {
            return;
        }
        label.text = rankTotal.ToString();
        tfName = info.transform.Find("info/ranking_number");
        if (tfName == null) {
            return;
        }
        label = tfName.GetComponent<UILabel>();
        if (label == null) {
            return;
        }
        // Sign and colour come from the side, not from the outcome, so a zero change shows as +0
        // and -0.
        if (isMy) {
            label.text = "+" + rangChange.ToString();
            label.color = winColor;
        }
        else {
            label.text = "-" + rangChange.ToString();
            label.color = loseColor;
        }
    }

    public void ClosePanel()
    {
        UIManager.Instance.HideWindowByName("PartnerPvpVictory01");
    }
}
