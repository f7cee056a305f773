/*
 * Plain data holders for corps battles: one lists the two teams' member names and the battle's
 * result, the other records a player's kill stats together with their corps.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{

    public class CorpsFightInfo
    {
        public long CorpsFightInfoId;
        public List<string> WhiteTeam;
        public List<string> BlackTeam;
        public CorpsFightResult FightResult;

        public CorpsFightInfo()
        {
            this.WhiteTeam = new List<string>();
            this.BlackTeam = new List<string>();
            // A new fight starts with empty team lists and the Invalid result until an outcome is
            // assigned.
            this.FightResult = CorpsFightResult.Invalid;
        }
    }

    public class CorpsKillUserInfo
    {
        public ulong Guid;
        public string NickName;
        public string CorpsName;
        public int KillCount;
        public ulong CorpsGuid;
        public int CombolKill;

        public CorpsKillUserInfo()
        {
            this.NickName = string.Empty;
            this.CorpsName = string.Empty;
        }
    }

}
