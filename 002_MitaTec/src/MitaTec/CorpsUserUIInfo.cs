/*
 * Holds what the corps scene UI shows for one player: id, nickname, level, hero and ready state.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 军团场景中玩家UI需要的信息
    /// </summary>
    public class CorpsUserUIInfo
    {
        public ulong Guid;
        public string NickName;
        public int Level;
        public int HeroId;
        public bool IsReady;

        public CorpsUserUIInfo()
        {
            this.NickName = string.Empty;
        }
    }
}
