/*
 * Holds one account's login data (account name, identifiers and token) and the roles that belong
 * to it, and finds a role by its Guid. The constructor creates the role list once, and Players
 * only exposes a getter. Callers therefore add or remove roles on that same list and never replace
 * it, so Players and FindRole are never null.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
	// 用户角色信息
	 public class AccountInfo
	 {
		 
		 // 用户的账号名
		 
		 private  string m_Account ;
		 
		 // 账号的OpenUID
		 
		 private  string m_OId ;
		 
		 // 鉴权Token
		 
		 private  string m_Token ;
		 
		 // 账号ID
		 
		 private  string m_AccountId ;
		 
		 // 角色列表
		 
		 private  List<RoleInfo> m_Players ;
		 
		 
		 //用户的账号名
		 
		 public  string Account 
		{
			 get 
			{
				 return m_Account ;
			}
			 set 
			{
				m_Account = value;
			}
		}
		 
		 //账号的OpenUID
		 
		 public  string OId 
		{
			 get 
			{
				 return m_OId ;
			}
			 set 
			{
				m_OId = value;
			}
		}
		 
		 //鉴权Token
		 
		 public  string Token 
		{
			 get 
			{
				 return m_Token ;
			}
			 set 
			{
				m_Token = value;
			}
		}
		 
		 //账号ID
		 
		 public  string AccountId 
		{
			 get 
			{
				 return m_AccountId ;
			}
			 set 
			{
				m_AccountId = value;
			}
		}
		 
		 //角色列表
		 
		 public  List<RoleInfo> Players 
		{
			get 
			{
				return m_Players;
			}
		}
		 
		 //查找Guid匹配的角色信息
		 public  RoleInfo FindRole(ulong userGuid)
		{
			// Scans the list in order and keeps the first role whose Guid matches. It returns null
			// when no role matches or the list is empty.
			RoleInfo selRole = null;
			for(int i = 0; i < m_Players.Count; ++i)
			{
				if(m_Players[i].Guid == userGuid)
				{
					selRole = m_Players[i];
					break;
				}
			}
			
			return selRole;
		}
		 
		 public AccountInfo()
		{
            this.m_Players = new List<RoleInfo>();
            }
		}
}
