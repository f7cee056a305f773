/*
 * Holds a snapshot of one player's character for expeditions: identity, level and score, equipment
 * and its gems, magic attributes and refine levels, skills, legacy items, partners, XSoul, talent
 * cards and fashion. The constructor creates every collection up front, so the getters never
 * return null unless SetPartners is given null. RefineId works out one overall refine level from
 * the per-slot list.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
	// 远征信息
	/// <summary>
	/// 远征信息
	/// 
	/// </summary>
	 public class ExpeditionImageInfo
	 {
		 
		 private  ulong m_Guid ;
		 
		 private  int m_HeroId ;
		 
		 private  string m_Nickname ;
		 
		 private  int m_TitleId ;
		 
		 private  int m_VipMedalId ;
		 
		 private  int m_Level ;
		 
		 private  int m_FightingScore ;
		 
		 /// <summary>
		 /// Fixed at 12 slots. An empty slot holds null, and callers fill slots in place because
		 /// there is no setter.
		 /// </summary>
		 private  ItemDataInfo[] m_Equips ;
		 
		 /// <summary>
		 /// A list of integer lists, created empty.
		 /// </summary>
		 private  List<List<int>> m_Gems ;
		 
		 private  List<int> m_Magics ;
		 
		 private  List<int> m_Refines ;
		 
		 private  List<SkillInfo> m_Skills ;
		 
		 private  ItemDataInfo[] m_Legacys ;
		 
		 private  List<PartnerInfo> m_Partners ;
		 
		 private  List<LootXSoulInfo> m_XSoulInfo ;
		 
		 private  List<TalentCardInfo> m_TalentCards ;
		 
		 private  List<FashionDataInfo> m_FashionInfo ;
		 
		 /// <summary>
		 /// Nickname starts empty and Level starts at 1. The two item arrays are sized here at 12
		 /// and 4 with every slot null.
		 /// </summary>
		 public ExpeditionImageInfo()
		{
            this.m_Nickname = "";
            
            this.m_Level = 1;
            
            //装备
            m_Equips = new ItemDataInfo[12];
            
            this.m_Gems = new List<List<int>>();
            
            //魔法
            m_Magics = new List<int>();
            
            //锻造
            m_Refines = new List<int>();
            
            //技能
            m_Skills = new List<SkillInfo>();
            
            //传奇
            m_Legacys = new ItemDataInfo[4];
            
            this.m_Partners = new List<PartnerInfo>();
            
            //XSoul
            m_XSoulInfo = new List<LootXSoulInfo>();
            
            m_TalentCards = new List<TalentCardInfo>();
            
            m_FashionInfo = new List<FashionDataInfo>();
            }
		 /// <summary>
		 /// 角色GUID
		 /// 
		 /// </summary>
		 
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
		 /// <summary>
		 /// 模版ID
		 /// 
		 /// </summary>
		 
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
		 /// <summary>
		 /// 昵称
		 /// 
		 /// </summary>
		 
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
		 
		 public  int TitleId 
		{
			 get 
			{
				 return m_TitleId ;
			}
			 set 
			{
				m_TitleId = value;
			}
		}
		 /// <summary>
		 /// VIP勋章Id
		 /// 
		 /// </summary>
		 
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
		 /// 用户角色级别
		 /// 
		 /// </summary>
		 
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
		 /// <summary>
		 /// 排序战力
		 /// 
		 /// </summary>
		 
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
		 /// <summary>
		 /// 所有的装备信息,如果某个部位没有装备,那么该项为NULL
		 /// 
		 /// </summary>
		 
		 public  ItemDataInfo[] Equips 
		{
			 get 
			{
				 return m_Equips ;
			}
		}
		 /// <summary>
		 /// 装备上的宝石列表
		 /// 
		 /// </summary>
		 
		 public  List<List<int>> Gems 
		{
			 get 
			{
				 return m_Gems ;
			}
		}
		 /// <summary>
		 /// 装备上的魔法附加属性列表
		 /// 
		 /// </summary>
		 
		 public  List<int> Magics 
		{
			 get 
			{
				 return m_Magics ;
			}
		}
		 /// <summary>
		 /// 装备锻造的列表
		 /// 
		 /// </summary>
		 
		 public  List<int> Refines 
		{
			 get 
			{
				 return m_Refines ;
			}
		}
		 /// <summary>
		 /// 装备的锻造等级,由装备的最低等级列表决定
		 /// 
		 /// </summary>
		 
		 public  int RefineId 
		{
			 get 
			{
				// Starting value and upper cap: the result is never above 5, even when every
				// refine level is higher.
				int minLevel = 5;
				
				// Only slots 0 to 11 are read. Entries beyond index 11 in m_Refines are ignored.
				for(int i = 0; i < 12; ++i)
				{
					// Slots 6 and 7 never affect the result.
					if(i != 6 && i != 7)
					{
						// A list shorter than 12 is fine: the missing slots are skipped instead of
						// counted as zero.
						if(i >= m_Refines.Count)
						{
							continue;
						}
						
						// Worked example: Refines [3,4,5,5,5,5,0,0,2] skips the zeros at 6 and 7,
						// so the result is min(5,3,4,5,5,5,5,2) = 2.
						minLevel = m_Refines[i] < minLevel ? m_Refines[i] : minLevel;
					}
				}
				
				// Checked after the loop, which does nothing on an empty list. Without this check
				// an empty list would give 5, so it returns 0 instead.
				if(m_Refines.Count <= 0)
				{
					return 0;
				}
				
				return minLevel;
			}
		}
		 /// <summary>
		 /// 主角色使用的技能列表
		 /// 
		 /// </summary>
		 
		 public  List<SkillInfo> Skills 
		{
			 get 
			{
				 return m_Skills ;
			}
		}
		 /// <summary>
		 /// 穿戴的传说物品信息
		 /// 
		 /// </summary>
		 
		 public  ItemDataInfo[] Legacys 
		{
			 get 
			{
				 return m_Legacys ;
			}
		}
		 // 伙伴信息
		 internal List<PartnerInfo> GetPartners() {
				 return m_Partners ;
			}
		 /// <summary>
		 /// Replaces the list reference itself, so lists taken earlier from GetPartners no longer
		 /// reflect this object.
		 /// </summary>
		 internal void SetPartners(List<PartnerInfo> value) {
				 m_Partners = value ;
			}
		 /// <summary>
		 /// XSoul信息
		 /// 
		 /// </summary>
		 
		 internal  List<LootXSoulInfo> XSoulInfo 
		{
			 // Internal and read-only: code in the same assembly changes its contents but cannot
			 // replace the list.
			 get 
			{
				 return m_XSoulInfo ;
			}
		}
		 /// <summary>
		 /// Returns the list created in the constructor. There is no setter for it.
		 /// </summary>
		 internal List<TalentCardInfo> GetTalentCards() {
				 return m_TalentCards ;
			}
		 /// <summary>
		 /// 时装信息
		 /// 
		 /// </summary>
		 
		 public  List<FashionDataInfo> FashionInfo 
		{
			 get 
			{
				 return m_FashionInfo ;
			}
		}
		}
}
