/*
 * Keeps two lists of players for a corps battle, one for the player's own side and one for the
 * enemy, each with a ready flag. Both add methods build the entry through one shared helper. Reset
 * empties both lists but keeps the list objects, so references taken from FriendUsers or
 * EnemyUsers stay valid.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
	//军团战玩家信息
	 public class CorpsBattleInfo
	 {
		 
		 private  List<CorpsUserUIInfo> m_FriendUsers ;
		 
		 private  List<CorpsUserUIInfo> m_EnemyUsers ;
		 
		 public  void Reset()
		{
			m_FriendUsers.Clear();
			
			m_EnemyUsers.Clear();
		}
		 
		 public  void AddFriendUser(ulong guid,string name,int level,int heroId,bool isReady)
		{
			AddUser(m_FriendUsers,guid,name,level,heroId,isReady);
		}
		 
		 public  void AddEnemyUser(ulong guid,string name,int level,int heroId,bool isReady)
		{
			AddUser(m_EnemyUsers,guid,name,level,heroId,isReady);
		}
		 
		 /// <summary>
		 /// Checks both lists in full with no early exit, so every entry with this guid is updated,
		 /// even duplicates or the same guid on both sides. An unknown guid changes nothing.
		 /// </summary>
		 public  void UpdateUserStatus(ulong guid,bool isReady)
		{
			foreach(var user in m_FriendUsers)
			{
				if( user.Guid == guid)
				{
					user.IsReady = isReady;
				}
			}
			
			foreach(var user in m_EnemyUsers)
			{
				if( user.Guid == guid)
				{
					user.IsReady = isReady;
				}
			}
		}
		
		/// <summary>
		/// Appends without checking for an existing guid, so adding the same player twice gives two
		/// entries.
		/// </summary>
		void AddUser(List<CorpsUserUIInfo> users,ulong guid,string name,int level,int heroId,bool isReady)
		{
			CorpsUserUIInfo detailInfo = new CorpsUserUIInfo();
			
			detailInfo.Guid = guid;
			
			detailInfo.NickName = name;
			
			detailInfo.Level = level;
			
			detailInfo.HeroId = heroId;
			
			detailInfo.IsReady = isReady;
			
			users.Add(detailInfo);
		}
		 // 我的队伍玩家信息
		 
		 public  List<CorpsUserUIInfo> FriendUsers 
		{
			 get 
			{
				 return m_FriendUsers ;
			}
		}
		 
		 // 敌方玩家信息
		 
		 public  List<CorpsUserUIInfo> EnemyUsers 
		{
			 get 
			{
				 return m_EnemyUsers ;
			}
		}
		 public CorpsBattleInfo()
		{
            this.m_FriendUsers = new List<CorpsUserUIInfo>();
            
            this.m_EnemyUsers = new List<CorpsUserUIInfo>();
            }
		}
}
