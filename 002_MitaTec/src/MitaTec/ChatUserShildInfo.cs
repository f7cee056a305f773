/*
 * Data for one user as shown in a chat list: guid, nickname, hero, level, fighting score, VIP
 * medal and online state. The constructor sets non-zero starting values. Clone copies every field
 * into a fresh object, so the copy can be changed without touching the source.
 */
using System;

namespace MitaTec
{
	public class ChatUserShildInfo
	 {
		 
		 private  ulong m_Guid ;
		 
		 private  string m_Nickname ;
		 
		 //职业
		 private  int m_HeroId ;
		 
		 //级别
		 private  int m_Level ;
		 
		 //战力
		 private  int m_FightingScore ;
		 
		 //VIP等级		
		 private  int m_VipMedalId ;
		 
		 private  bool m_IsOnline ;
		 
		 /// <summary>
		 /// A new entry starts with an empty nickname rather than null, at level 1, and online.
		 /// Guid, HeroId, FightingScore and VipMedalId stay zero.
		 /// </summary>
		 public ChatUserShildInfo()
		{
            m_Nickname = string.Empty;
            
            m_Level = 1;
            
            m_IsOnline = true;
            }
		 //GUID
		 
		 public  ulong Guid 
		{
			 get 
			{
				 return m_Guid ;
			}
			 set 
			{
				m_Guid = value;
			}
		}
		 
		 //昵称
		 
		 public  string Nickname 
		{
			 get 
			{
				 return m_Nickname ;
			}
			 set 
			{
				m_Nickname = value;
			}
		}
		 
		 //职业
		 
		 public  int HeroId 
		{
			 get 
			{
				 return m_HeroId ;
			}
			 set 
			{
				m_HeroId = value;
			}
		}
		 
		 //是否在线
		 
		 public  bool IsOnline 
		{
			 get 
			{
				 return m_IsOnline ;
			}
			 set 
			{
				m_IsOnline = value;
			}
		}
		 
		 //级别
		 
		 public  int Level 
		{
			 get 
			{
				 return m_Level ;
			}
			 set 
			{
				m_Level = value;
			}
		}
		 
		 //战力
		 
		 public  int FightingScore 
		{
			 get 
			{
				 return m_FightingScore ;
			}
			 set 
			{
				m_FightingScore = value;
			}
		}
		 
		 //VIP等级		
		 
		 public  int VipMedalId 
		{
			 get 
			{
				 return m_VipMedalId ;
			}
			 set 
			{
				m_VipMedalId = value;
			}
		}
		 
		 /// <summary>
		 /// The constructor's starting values are all overwritten by the copied ones. Every field
		 /// is a value type or an immutable string, so the two objects share nothing that one could
		 /// change under the other.
		 /// </summary>
		 public  ChatUserShildInfo Clone()
		{
			ChatUserShildInfo retUserInfo = new ChatUserShildInfo();
			
			retUserInfo.m_Guid = this.Guid;
			
			retUserInfo.m_Nickname = this.Nickname;
			
			retUserInfo.m_HeroId = this.HeroId;
			
			retUserInfo.m_Level = this.Level;
			
			retUserInfo.m_FightingScore = this.FightingScore;
			
			retUserInfo.m_VipMedalId = this.VipMedalId;
			
			retUserInfo.m_IsOnline = this.IsOnline;
			
			return retUserInfo;
		}
		}
}
