/*
 * Fills the damage-ranking window of one corps PVE chapter from the role's corps battle data.
 * UpdateView first destroys previously spawned rows. It then builds rows for the first ten entries
 * and fills the pinned myCell with the current role's entry, or with a zero-damage unranked entry
 * when the role is not listed. The first entry's damage is the reference that every row scales its
 * bar against. StartImpl hides the shared runtime scene effect, and OnClickClose shows it again
 * before hiding the window.
 */
using UnityEngine;
using MitaTec;
using System;

public class UICorpsPveHurtRank : UIBase
{
    public GameObject goRankCell;

    public UICorpsPveHurtRankCell myCell;

    public UIGrid grid;

    protected override void StartImpl()
    {
        if (null != UISceneEx.m_RuntimeEffect)
        {
            NGUITools.SetActive(UISceneEx.m_RuntimeEffect, false);
        }
    }

    /// <summary>
    /// Damage of the first Top entry, passed to every cell as the full-bar mark; it is reset to 0
    /// on each update.
    /// </summary>
    private long m_TopDamange;

    public void UpdateView(int chapterId)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;

        if (roleInfo == null)
        {
            return;
        }

        

        if (roleInfo.Corps != null && roleInfo.Corps.Battle != null)
        {
            CharpterInfo charpterInfo = null;
            // For an unknown chapter, charpterInfo stays null; old rows are still cleared, but
            // nothing new is built.
            roleInfo.Corps.Battle.m_Charpters.TryGetValue(chapterId, out charpterInfo);
            this.m_TopDamange = 0;
            if (this.grid != null)
            {
                Transform gridTrans = this.grid.transform;
                // Walks backwards so that removing children does not shift indexes still to visit.
                // It keeps myCell, which may sit under the grid, and leaves children without a
                // rank cell untouched.
                for (int c = gridTrans.childCount - 1; c >= 0; c--)
                {
                    Transform child = gridTrans.GetChild(c);
                    UICorpsPveHurtRankCell oldCell = child.GetComponent<UICorpsPveHurtRankCell>();
                    if (oldCell != null && oldCell != this.myCell)
                    {
                        // Detached before Destroy because Destroy only takes effect later in the
                        // frame; detaching stops the grid from laying out the dying rows.
                        child.parent = null;
                        UnityEngine.Object.Destroy(child.gameObject);
                    }
                }
            }
            if (charpterInfo != null && charpterInfo.Top != null)
            {
                bool isBreak = false;
                // The rank is the list position plus one. Entry 0 sets the reference damage before
                // its own row is built, so the leader's bar is full.
                for (int i = 0; i < charpterInfo.Top.Count; i++)
                {
                    if (i == 0)
                    {
                        m_TopDamange = charpterInfo.Top[i].Damage;
                    }
                    // Only the first ten entries get rows, but the loop keeps going. This lets the
                    // role still be found further down; for example, at index 14 myCell shows rank
                    // 15.
                    if (i < 10)
                    {
                        AddItem(charpterInfo.Top[i], i + 1);
                    }
                    if (charpterInfo.Top[i].Guid == roleInfo.Guid)
                    {
                        isBreak = true;
                        if (this.myCell != null)
                        {
                            this.myCell.InitItemInfo(charpterInfo.Top[i], i + 1, m_TopDamange, true);
                        }
                    }
                }

                if (this.grid != null)
                {
                    grid.repositionNow = true;
                }

                // When the role is absent from the list, myCell gets a placeholder with 0 damage
                // and rank -1, which the cell renders as unranked.
                if (!isBreak)
                {
                    if (myCell != null)
                    {
                        MemberBattleInfo info = new MemberBattleInfo();
                        info.Damage = 0;
                        info.Guid = roleInfo.Guid;
                        info.HeroId = roleInfo.HeroId;
                        info.Level = roleInfo.Level;
                        info.Name = roleInfo.Nickname;
                        myCell.InitItemInfo(info, -1, m_TopDamange, false);
                    }
                }

            }
         }
   }

    /// <summary>
    /// Grid rows leave isMySelf false, so they never take the own-row background; only the direct
    /// myCell calls pass true.
    /// </summary>
    private void AddItem(MemberBattleInfo info, int rank, bool isMySelf = false)
    {
        if (this.grid != null && this.goRankCell != null)
        {
            var gocell = NGUITools.AddChild(grid.gameObject, goRankCell);
            if (gocell != null)
            {
                var rankCell = gocell.GetComponent<UICorpsPveHurtRankCell>();
                if (rankCell != null)
                {
                    rankCell.InitItemInfo(info, rank, m_TopDamange, isMySelf);
                }
            }
        }
    }

    public void OnClickClose()
    {
        if (null != UISceneEx.m_RuntimeEffect)
        {
            NGUITools.SetActive(UISceneEx.m_RuntimeEffect, true);
        }
        UIManager.Instance.HideWindowByName("CorpsPveHurtRank");
    }
}
