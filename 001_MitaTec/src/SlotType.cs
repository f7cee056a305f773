using UnityEngine;


public enum SlotType
{
	/// <summary>
	/// SkillSetting is 0, so it is the default slot type.
	/// </summary>
	SkillSetting = 0,		//设置技能槽格子 
	SkillStorage,			//可安装技能槽格子
}
