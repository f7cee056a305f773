/*
 * Two talent card button modes, with combine at 0 and level up at 1.
 */
using UnityEngine;

public enum TalentCardBtnType : int
{
    Combin_p = 0,
    LevelUp_p,
}
