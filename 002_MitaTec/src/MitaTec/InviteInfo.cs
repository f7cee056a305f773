/*
 * Holds the player's invite state: their own code, whether they were invited, counts of invitees
 * in total and at two level tiers, rewards already claimed, and a loading-finished flag. Outside
 * code sets all the values.
 */
using System.Collections.Generic;

namespace MitaTec
{
	public class InviteInfo
	 {
		 
		 private  string m_InviteCode ;
		 
		 private  bool m_IsInvited ;
		 
		 private  int m_InviteeCount ;
		 
		 private  int m_OverLv30Count ;
		 
		 private  int m_OverLv50Count ;
		 
		 /// <summary>
		 /// Only a getter exists, so claimed reward ids are added to this same list.
		 /// </summary>
		 private  List<int> m_RewardsHaveReceived ;
		 
		 /// <summary>
		 /// False from construction until something sets it true.
		 /// </summary>
		 private  bool m_IsLoadingFinish ;
		 
		 // 我的激活码
		 
		 public  string InviteCode 
		{
			 get 
			{
				 return m_InviteCode ;
			}
			 set 
			{
				m_InviteCode = value;
			}
		}
		 
		 // 是否已被邀请
		 
		 public  bool IsInvited 
		{
			 get 
			{
				 return m_IsInvited ;
			}
			 set 
			{
				m_IsInvited = value;
			}
		}
		 
		 //已经激活的被邀请玩家数量
		 
		 public  int InviteeCount 
		{
			 get 
			{
				 return m_InviteeCount ;
			}
			 set 
			{
				m_InviteeCount = value;
			}
		}
		 
		 //已经激活,并且达到配置等级的被邀请玩家数量
		 
		 public  int OverLv30Count 
		{
			 get 
			{
				 return m_OverLv30Count ;
			}
			 set 
			{
				m_OverLv30Count = value;
			}
		}
		 
		 //已经激活,并且达到配置等级的被邀请玩家数量
		 
		 public  int OverLv50Count 
		{
			 get 
			{
				 return m_OverLv50Count ;
			}
			 set 
			{
				m_OverLv50Count = value;
			}
		}
		 
		 //我的领取了的奖励列表
		 
		 public  List<int> listRewardsHaveReceived 
		{
			 get 
			{
				 return m_RewardsHaveReceived ;
			}
		}
		 
		 public  bool IsLoadingFinish 
		{
			 get 
			{
				 return m_IsLoadingFinish ;
			}
			 set 
			{
				m_IsLoadingFinish = value;
			}
		}
		 public InviteInfo()
		{
            // Starts as an empty string, not null. The counts start at zero and the flags start
            // false.
            m_InviteCode = "";
            
            this.m_RewardsHaveReceived = new List<int>();
            }
		}
}
