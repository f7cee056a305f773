/*
 * Gives one shared client object, created by the static constructor, that holds the session's
 * account, device, current role, world id, channel value and server start time. The language runs
 * the static constructor before Instance is first read, so Instance is never null. The constructor
 * is public, so any other object created with new is separate and does not change Instance.
 */
using System;
using UnityEngine;

namespace MitaTec
{
	// 表示一个游戏客户端类
	 public class LobbyClient
	 {
		 
		 // 本客户端对象的一个实例
		 
		 private static LobbyClient s_Instance ;
		 
		 // 当前游戏世界ID
		 
		 private  int m_WorldId ;
		 
		 private  int m_PropertyKey ;
		 
		 // 账号信息
		 
		 private  AccountInfo m_AccountInfo ;
		 
		 // 设备信息
		 
		 private  DeviceInfo m_Device ;
		 
		 // 当前角色
		 
		 private  RoleInfo m_CurrentRole ;
		 
		 // 服务器开服时间
		 
		 private  DateTime m_ServerStartTime ;
		 
		 
		 // 表示本客户端对象的一个实例
		 
		 public static LobbyClient Instance 
		{
			 get 
			{
				 return s_Instance ;
			}
		}
		 
		 // 账号信息
		 
		 public  AccountInfo AccountInfo 
		{
			 get 
			{
				 return m_AccountInfo ;
			}
		}
		 
		 // 设备信息
		 
		 public  DeviceInfo Device 
		{
			 get 
			{
				 return m_Device ;
			}
		}
		 
		 // 当前角色
		 
		 public  RoleInfo CurrentRole 
		{
			 get 
			{
				 // Null until a role is assigned.
				 return m_CurrentRole ;
			}
			 set 
			{
				m_CurrentRole = value;
			}
		}
		 
		 // 当前游戏世界ID
		 
		 public  int WorldId 
		{
			 get 
			{
				 return m_WorldId ;
			}
			 set 
			{
				m_WorldId = value;
			}
		}
		 
		 // 平台渠道值，渠道的识别标示，0官网，1应用宝
		 
		 public  int PropertyKey 
		{
			 get 
			{
				 return m_PropertyKey ;
			}
			 set 
			{
				m_PropertyKey = value;
			}
		}
		 
		 // 服务器开服时间
		 
		 public  DateTime ServerStartTime 
		{
			 get 
			{
				 return m_ServerStartTime ;
			}
			 set 
			{
				m_ServerStartTime = value;
			}
		}
		 
		 // 构造函数
		 
		 public LobbyClient()
		{
			// The channel value starts at 1, not the field default of 0.
			m_PropertyKey = 1;
			
			// 账号信息
			m_AccountInfo = new AccountInfo();
			
			// 设备信息
			m_Device = new DeviceInfo();
			
			// 服务器开服时间
			m_ServerStartTime = new DateTime();
		}
		static LobbyClient()
		{
			// 本客户端对象的一个实例
			s_Instance = new LobbyClient();
		}
		}
}
