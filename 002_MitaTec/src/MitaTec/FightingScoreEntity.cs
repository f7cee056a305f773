/*
 * One row of a fighting-score ranking, holding a player's server, hero, level, score, rank and
 * medal.
 */
using System;

namespace MitaTec
{
    public class FightingScoreEntity
     {
          public ulong Guid;
          public int LogicServerId;
          public int HeroId;
          public string NickName;
          public int Level;
          public int FightingScore;
          public int Rank;
          public int VipMedalId;

          public FightingScoreEntity() { }
     }

}
